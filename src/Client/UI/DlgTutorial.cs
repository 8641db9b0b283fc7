using Client.UI.UICommon;

namespace Client.UI
{
    /// <summary>
    /// The tutorial, shown once the first battle's scene has loaded.
    /// </summary>
    public class DlgTutorial : DlgBase<DlgTutorial, DlgBehaviourBase>
    {
        public override string fileName
        {
            get { return "DlgTutorial"; }
        }

        public override void Init()
        {
        }

        public override void Reset()
        {
        }

        public override void RegisterEvent()
        {
        }
    }
}
