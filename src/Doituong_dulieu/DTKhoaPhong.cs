namespace Doituong_dulieu
{
    /// <summary>
    /// Doi tuong khoa phong
    /// </summary>
    public class DTKhoaPhong
    {
        public string MaKP { get; set; }
        public string TenKP { get; set; }
    }
}
