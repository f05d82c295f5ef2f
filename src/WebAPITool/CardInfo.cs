/*
 * Holds one bank card as the card list builds it from a server row. Dates are kept as integers,
 * and the list columns turn them into text for display.
 */
namespace MyHouse.WebAPITool
{
    public class CardInfo
    {
        public int Id { get; set; } = 0;
        public string BankName { get; set; } = "";
        public string CardNum { get; set; } = "";
        public int BillDate { get; set; } = 0;
        public int RePayDateMode { get; set; } = 0;
        public int RePayDate { get; set; } = 0;
        public bool Enabled { get; set; } = true;
        public int StartTime { get; set; } = 0;
        public long OutTime { get; set; } = 0;
        public string Des { get; set; } = "";
        public long FreeYearDate { get; set; } = 0;
    }
}
