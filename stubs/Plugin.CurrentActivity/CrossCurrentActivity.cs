// Stands in for Plugin.CurrentActivity: the host's current activity (object until the Android types exist).
namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public object Application { get; private set; }

        public object Activity { get; set; }

        // The real one takes the Android Application and then follows its activities; the host sets Activity.
        public void Init(object application) => Application = application;
    }
}
