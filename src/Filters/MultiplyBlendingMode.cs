namespace VideoTest.Filters
{
    /// <summary>
    /// Multiply blend of two packed 3-byte buffers of the size given to the constructor.
    /// </summary>
    public class MultiplyBlendingMode : Filter
    {
        public MultiplyBlendingMode(int sirinaSlike, int visinaSlike)
            : base(sirinaSlike, visinaSlike)
        {
        }

        /// <summary>
        /// Every byte of the first image becomes first * second / 255, so white in the mask leaves
        /// the image as it is and black makes it black. The mask is not changed.
        /// </summary>
        public unsafe void multiplyBlendingMode(byte* pocetniPixelSlike, byte* pocetniPixelMaske)
        {
            byte* trenutniPixel = pocetniPixelSlike;
            byte* pixelMaske = pocetniPixelMaske;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    *(trenutniPixel) = (byte)(*(trenutniPixel) * *(pixelMaske) / 255);
                    *(trenutniPixel + 1) = (byte)(*(trenutniPixel + 1) * *(pixelMaske + 1) / 255);
                    *(trenutniPixel + 2) = (byte)(*(trenutniPixel + 2) * *(pixelMaske + 2) / 255);

                    trenutniPixel += 3;
                    pixelMaske += 3;
                }
            }
        }
    }
}
