// Stand-in for XNA 4's Microsoft.Xna.Framework.GamerServices, which MonoGame 3.8 lacks. The
// game names the namespace in its usings and uses nothing in it, so the namespace alone is here.
namespace Microsoft.Xna.Framework.GamerServices
{
}
