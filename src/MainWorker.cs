namespace ZalleDor
{
    public static class MainWorker
    {
        // This program's settings folder; the caller sets it.
        public static string userPathSettings;
    }
}
