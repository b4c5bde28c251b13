/*
 * Holds one employee record, passed to and from KNNhanVien: code, name, phone, position, and the
 * department code in MaKP.
 */
namespace Doituong_dulieu
{
    /// <summary>
    /// Doi tuong nhan vien
    /// </summary>
    public class DTNhanVien
    {
        public string MaNV { get; set; }
        public string TenNhanVien { get; set; }
        public string Tel { get; set; }
        public string ChucVu { get; set; }
        public string MaKP { get; set; }
    }
}
