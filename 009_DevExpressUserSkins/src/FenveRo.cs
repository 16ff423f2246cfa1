/*
 * Returns two fixed string pairs, each a name and its lowercase form ending in a dot.
 */
namespace DevExpress.UserSkins {
    public class FenveRo {
        public FenveRo() { }
        /// <summary>
        /// Each read builds a new array, so a caller's changes never reach later reads.
        /// </summary>
        public string[] SkinInfo { get { return new string[] { "FenveRo", "fenvero." }; } }
        public string[] AlternateSkinInfo { get { return new string[] { "FenveRoAlter", "fenveroalter." }; } }
    }
}
