/*
 * Display names of the three report layouts, plus the channel caps for the detailed (8) and
 * aggregated (52) layouts.
 */
using System;

namespace PrinoFen
{
    public static class ReportDefine
    {
        // 帳票フォーマット
        public const String FORMAT_GRAPH = "グラフ"; // グラフ表示
        public const String FORMAT_VERTICAL = "レポート(詳細)"; // 縦表示
        public const String FORMAT_HORIZON = "レポート(集約)"; // 横表示

        public const Int32 MAXCHNUM_VERTICAL = 8;
        public const Int32 MAXCHNUM_HORIZON = 52;
    }
}
