namespace Doituong_dulieu
{
    /// <summary>
    /// Doi tuong nha cung cap
    /// </summary>
    public class DTNhaCungCap
    {
        public string Ma_NCC { get; set; }
        public string Ten_NCC { get; set; }
        public string DiaChi { get; set; }
        public string Tel { get; set; }
        public string MST { get; set; }
    }
}
