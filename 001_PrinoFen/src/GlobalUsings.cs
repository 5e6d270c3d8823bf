// プロジェクト全体で using なしに使われている名前空間
global using ZensaNex;

// using だけがあり宣言のない名前空間
namespace PrinoFen.fnc { }
namespace PrinoFen.frm { }
