/*
 * Extends the environment view model with process-wide static copies of the language type,
 * language ID and metric flag, derived in its overrides of the base change methods. Each override
 * first lets the base store and announce the raw value, then updates the static. The statics are
 * shared by all instances, and Dispose leaves them as they are.
 */
namespace TORVOVIK.ViewModel
{
    public class EnvironmentViewModel : EnvironmentViewModelBase, System.IDisposable
    {
        public EnvironmentViewModel(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #region Properties
        static public TORVOVIK.Model.LanguageType LanguageType
        {
            get
            {
                return _languageType;
            }
            private set
            {
                _languageType = value;
            }
        }
        static public string LanguageID
        {
            get
            {
                return _languageID;
            }
            private set
            {
                _languageID = value;
            }
        }
        static public bool IsMetric
        {
            get
            {
                return _isMetric;
            }
            private set
            {
                _isMetric = value;
            }
        }
        /// <summary>
        /// Defaults hold until a callback supplies a usable value: UNKNOWN for the language type
        /// and true for IsMetric. _languageID stays null until the first ID change.
        /// </summary>
        static private TORVOVIK.Model.LanguageType _languageType = TORVOVIK.Model.LanguageType.UNKNOWN;
        static private string _languageID;
        static private bool _isMetric = true;

        #endregion // Properties

        public override void CurrentLanguageTypeChanged(int currentLanguageType)
        {
            base.CurrentLanguageTypeChanged(currentLanguageType);

            // Integers outside the enum leave LanguageType unchanged, so UNKNOWN remains if only
            // undefined values ever arrive.
            if (typeof(TORVOVIK.Model.LanguageType).IsEnumDefined(currentLanguageType))
                LanguageType = (TORVOVIK.Model.LanguageType)System.Enum.ToObject(typeof(TORVOVIK.Model.LanguageType), currentLanguageType);
        }

        public override void CurrentLanguageIDChanged(string currentLanguageID)
        {
            base.CurrentLanguageIDChanged(currentLanguageID);

            // The ID and the resource manager are set only while LanguageID is null or empty, so
            // the first non-empty ID wins. Later IDs are still recorded by the base but never
            // reach these statics. An empty incoming ID is stored and passed to
            // ResourceManager.Initialize, leaving the slot open for the next call.
            if (string.IsNullOrEmpty(LanguageID))
            {
                LanguageID = currentLanguageID;
                TORVOVIK.Common.ResourceManager.Initialize(currentLanguageID);
            }
        }

        public override void CurrentUnitTypeChanged(int currentUnitType)
        {
            base.CurrentUnitTypeChanged(currentUnitType);

            // Undefined unit values are ignored; any defined value other than MM counts as
            // non-metric.
            if (typeof(TORVOVIK.Model.UnitType).IsEnumDefined(currentUnitType))
                IsMetric = currentUnitType == (int)TORVOVIK.Model.UnitType.MM;
        }

        #region Dispose
        /// <summary>
        /// Only marks this level as disposed and leaves all cleanup to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        private bool isDisposed_;
        #endregion // Dispose

    }
}
