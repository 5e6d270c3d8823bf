// プロジェクト全体で using なしに使われている名前空間
global using ZensaNex;
