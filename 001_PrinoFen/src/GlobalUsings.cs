// プロジェクト全体で using なしに使われている名前空間
global using ZensaNex;
global using PrinoFen.ds;
// LogDataDb.3/4.cs は using PrinoFen.ds; のもとで dsLogDataTableAdapters.～TableAdapter と書く
global using dsLogDataTableAdapters = PrinoFen.ds.dsLogDataTableAdapters;

// using だけがあり宣言のない名前空間
namespace PrinoFen.fnc { }
namespace PrinoFen.frm { }
