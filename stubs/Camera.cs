// Stand-in for Unity's Camera: only the layers it renders.
namespace UnityEngine
{
    public class Camera : Component
    {
        public int cullingMask = -1;
    }
}
