// Stand-in for the Unity engine's UI parts (UnityEngine.UI, UnityEngine.Video,
// UnityEngine.EventSystems): the video player keeps its URL, and the pointer handlers are the
// interfaces the host calls on a touch.
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI button; its clicks reach the scripts through the host.
    /// </summary>
    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public string url;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
