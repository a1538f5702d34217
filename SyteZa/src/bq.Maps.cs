namespace a
{
    // Hidden-string holder a.bq: the member frmEditWeight reads. Its value (the text of an empty weight box) is a setting.
    static partial class bq
    {
        internal static string bcn() => SyteZa.Properties.Settings.Default.bcn;
    }
}
