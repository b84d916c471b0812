namespace zentador
{
    /// <summary>
    /// The program's version text, printed on the report.
    /// </summary>
    public static class Form1
    {
        public static readonly string VERSION = "V" + typeof(Form1).Assembly.GetName().Version;
    }
}
