/*
 * Holds one asset record: code, name, origin, production year as a string, and the asset type code
 * in MaLoaiTS.
 */
namespace Doituong_dulieu
{
    /// <summary>
    /// Doi tuong tai san
    /// </summary>
    public class DTTaiSan
    {
        public string MaTS { get; set; }
        public string TenTaiSan { get; set; }
        public string XuatXu { get; set; }
        public string NamSanXuat { get; set; }
        public string MaLoaiTS { get; set; }
    }
}
