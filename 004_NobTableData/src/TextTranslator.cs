/// <summary>
/// One string in, one translated string out per call.
/// </summary>
public interface TextTranslator 
{
	/// <summary>
	/// 번역 
	/// </summary>
	/// <returns>번역된 문자열</returns>
	/// <param name="src">src</param>
	string Translate(string src);
}
