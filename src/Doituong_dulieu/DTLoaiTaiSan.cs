namespace Doituong_dulieu
{
    /// <summary>
    /// Doi tuong loai tai san
    /// </summary>
    public class DTLoaiTaiSan
    {
        public string MaLoaiTS { get; set; }
        public string TenLoaiTaiSan { get; set; }
    }
}
