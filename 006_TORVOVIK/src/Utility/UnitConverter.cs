namespace TORVOVIK.Utility
{
    public static class UnitConverter
    {
        /// <summary>
        /// Scales by 2540.0 in each direction: multiplying here, dividing in Length100mmToInch.
        /// </summary>
        public static double InchTo100mm(double inch)
        {
            return inch*2540.0;
        }

        public static double Length100mmToInch(double length_100mm)
        {
            return length_100mm/2540.0;
        }
    }
}
