// Stand-ins for the asset plug-ins that the game's scripts import: PlayMaker's Fsm, which
// UpdateHelper.SetDirty takes, and one placeholder in each namespace that is only imported
// (a referenced assembly keeps no empty namespace).
namespace HutongGames.PlayMaker
{
    public class Fsm { }
}

namespace HutongGames.PlayMaker.Actions { internal static class Placeholder { } }

namespace HedgehogTeam.EasyTouch { internal static class Placeholder { } }

namespace HighlightingSystem { internal static class Placeholder { } }

namespace UnityStandardAssets.ImageEffects { internal static class Placeholder { } }

namespace gxstructs { internal static class Placeholder { } }
