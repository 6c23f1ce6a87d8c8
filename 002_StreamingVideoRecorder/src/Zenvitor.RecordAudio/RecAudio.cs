namespace Zenvitor.RecordAudio
{
    /// <summary>
    /// The audio device of the editor. There is no sound device here: the editor's player is clock-driven,
    /// so the device is only counted.
    /// </summary>
    public static class RecAudio
    {
        private static int deviceUsers = 0;

        public static void StartDevice()
        {
            deviceUsers++;
        }

        public static void StopDevice()
        {
            if (deviceUsers > 0)
            {
                deviceUsers--;
            }
        }
    }
}
