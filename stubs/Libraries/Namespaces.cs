// Stand-in for the outside libraries that the game's files import without using any member of them
// (DOTween, Wilberforce, Unity Standard Assets, UnityAudioEngine): each namespace is here, empty of
// all but a placeholder, so the imports resolve. No NuGet package serves any of them.
namespace DG.Tweening { internal static class Placeholder { } }
namespace DG.Tweening.CustomPlugins { internal static class Placeholder { } }
namespace DG.Tweening.Core { internal static class Placeholder { } }
namespace DG.Tweening.Core.Enums { internal static class Placeholder { } }
namespace DG.Tweening.Plugins { internal static class Placeholder { } }
namespace DG.Tweening.Plugins.Core { internal static class Placeholder { } }
namespace DG.Tweening.Plugins.Options { internal static class Placeholder { } }
namespace Wilberforce { internal static class Placeholder { } }
namespace UnityStandardAssets.MonitorExtensions { internal static class Placeholder { } }
namespace UnityStandardAssets.Effects { internal static class Placeholder { } }
namespace UnityStandardAssets.CrossPlatformInput { internal static class Placeholder { } }
namespace UnityAudioEngine { internal static class Placeholder { } }
