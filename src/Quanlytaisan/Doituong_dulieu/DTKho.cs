namespace Quanlytaisan.Doituong_dulieu
{
    /// <summary>
    /// Doi tuong kho
    /// </summary>
    public class DTKho
    {
        public int Makho { get; set; }
        public string TenKho { get; set; }
    }
}
