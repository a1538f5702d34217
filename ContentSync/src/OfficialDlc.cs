namespace ContentSync
{
    /// <summary>
    /// One official DLC of ExcelWorkbook's official list: its order, localized name and code.
    /// </summary>
    public class OfficialDlc
    {
        public int Order { get; }

        public string Name { get; }

        public string Code { get; }

        public OfficialDlc(int order, string name, string code)
        {
            Order = order;
            Name = name;
            Code = code;
        }
    }
}
