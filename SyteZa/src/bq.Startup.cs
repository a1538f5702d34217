using System.IO;
using SyteZa;
using SyteZa.Properties;

namespace a
{
    // Hidden-string holder a.bq: the members the start-up, updater, account launchers and frmAbout
    // read. Texts and resource keys return their own names; folders, names and separators a job
    // needs come from settings of the same name.
    static partial class bq
    {
        internal static string bsn() => nameof(bsn);

        internal static string bsq() => nameof(bsq);

        internal static string bsv() => nameof(bsv);

        internal static string bsw() => nameof(bsw);

        internal static string bsy() => nameof(bsy);

        internal static string bsz() => nameof(bsz);

        internal static string bst() => nameof(bst);

        internal static string bsu() => nameof(bsu);

        internal static string bai() => nameof(bai);

        internal static string baj() => nameof(baj);

        internal static string bak() => nameof(bak);

        internal static string bct() => Path.Combine(ConstantValues.DataFolder, Settings.Default.bct);

        internal static string bsp() => Path.Combine(ConstantValues.DataFolder, Settings.Default.bsp);

        internal static string bsx() => Settings.Default.bsx;

        internal static string bau() => Settings.Default.bau;

        internal static string bsg() => Settings.Default.bsg;

        internal static string bsh() => Settings.Default.bsh;

        internal static string bdc() => Settings.Default.bdc;

        internal static string bbc() => Settings.Default.bbc;
    }
}
