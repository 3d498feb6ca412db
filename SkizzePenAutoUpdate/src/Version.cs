/*
 * Four-part version number compared field by field, where the first differing field decides, in
 * the order Major, Minor, Build, Revise.
 */
namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 版本号
    /// </summary>
    class Version
    {
        /// <summary>
        /// 主版本号
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        /// 次版本号
        /// </summary>
        public int Minor { get; set; }

        /// <summary>
        /// 编译版本号
        /// </summary>
        public int Build { get; set; }

        /// <summary>
        /// 修订版本号
        /// </summary>
        public int Revise { get; set; }

        public static bool operator >(Version v1, Version v2)
        {
            if (v1.Major != v2.Major)
                return v1.Major > v2.Major;

            if (v1.Minor != v2.Minor)
                return v1.Minor > v2.Minor;

            if (v1.Build != v2.Build)
                return v1.Build > v2.Build;

            return v1.Revise > v2.Revise;
        }

        public static bool operator <(Version v1, Version v2)
        {
            if (v1.Major != v2.Major)
                return v1.Major < v2.Major;

            if (v1.Minor != v2.Minor)
                return v1.Minor < v2.Minor;

            if (v1.Build != v2.Build)
                return v1.Build < v2.Build;

            return v1.Revise < v2.Revise;
        }
    }
}
