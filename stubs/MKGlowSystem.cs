// Stand-in for the MK Glow image effect: the namespace only, as the game imports it and uses none
// of its types.
namespace MKGlowSystem { internal class MKGlowPlaceholder { } }
