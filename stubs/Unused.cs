// Stand-ins for namespaces that the game's scripts import and use nothing from (RotaryHeart's
// SerializableDictionary, IW, UnityEngine.SocialPlatforms): the namespace alone, held by an empty type.
namespace RotaryHeart.Lib.SerializableDictionary { internal static class Namespace { } }
namespace IW { internal static class Namespace { } }
namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }
