/*
 * Named sentinel codes and limits that stand in for a reading when it overflowed, burnt out,
 * failed or is missing, so callers can compare against them instead of treating the value as a
 * measurement.
 */
using System;

namespace PrinoFen
{
    public static class ModbusCommand
    {
        public const Int32 MaxOverflow = 32767;     //オーバーフロー
        public const Int32 BurnOut = 32766;         //バーンアウト
        public const Int32 RJError = 32765;         //冷接
        public const Int32 CulcError = 32764;       //演算エラー
        public const Int32 DataLoss = 32763;        //未演算
        public const Int32 DummyData = 32771;       //ダミーデータ
        public const Int32 MinOverflow = 32769;     //マイナスオーバー
        public const Single AddOverflow = 50001.0f; //加算オーバーフロー
        public const Int32 SpaceData = 65536;       //無回答エラー（モジュール異常移管のため])
        public const Int32 RECEIVER_1 = 254;        //受信機エラー 1台目（MODUSのネットアドレスを受信機エラーで使用）
    }
}
