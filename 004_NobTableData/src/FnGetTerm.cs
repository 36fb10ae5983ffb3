/// <summary>
/// 키에 해당하는 용어 문자열을 얻는다.
/// </summary>
public delegate string FnGetTerm(string key);
