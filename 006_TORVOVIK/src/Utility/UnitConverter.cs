namespace TORVOVIK.Utility
{
    public static class UnitConverter
    {
        /// <summary>
        /// Scales by 2540.0 in each direction: multiplying here, dividing in InchToMm.
        /// </summary>
        public static double MmToInch(double mm)
        {
            return mm*2540.0;
        }

        public static double InchToMm(double inch)
        {
            return inch/2540.0;
        }
    }
}
