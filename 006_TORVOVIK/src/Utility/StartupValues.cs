namespace TORVOVIK.Utility
{
    /// <summary>
    /// アプリケーションのスタートアップ値
    /// </summary>
    public enum StartupValues
    {
        /// <summary>
        /// Values are implicit from 0, so order matters for any stored value.
        /// </summary>
        DPP,            //!< DPP
        LIGHTROOM,        //!< Lightroom
        PHOTOSHOP,        //!< Photoshop
        SINGLE          //!< Single
    }
}
