// Stand-in for the Unity engine's input plug-in, not the plug-in itself: the scripts name its namespace
// and call nothing of it.
namespace Rewired
{
}
