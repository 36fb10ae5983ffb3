using System.Text;

/// <summary>
/// Picks Korean particles for the word before them. A template writes both forms, as in "이(가)"
/// or "을(를)"; the form after a final consonant is kept when the word ends in one, the other
/// otherwise. "(으)로" keeps 으 only after a final consonant other than ㄹ. NGUI tags such as
/// [FF0000], [-] or [/u] and spaces between the word and the particle are looked through.
/// </summary>
public class JosaTranslator : TextTranslator
{
	static JosaTranslator ms_instance;

	// pattern, form after a final consonant, form after a vowel
	static readonly string[][] JOSA_LIST =
	{
		new string[] { "이(가)", "이", "가" },
		new string[] { "가(이)", "이", "가" },
		new string[] { "은(는)", "은", "는" },
		new string[] { "는(은)", "은", "는" },
		new string[] { "을(를)", "을", "를" },
		new string[] { "를(을)", "을", "를" },
		new string[] { "과(와)", "과", "와" },
		new string[] { "와(과)", "과", "와" },
		new string[] { "아(야)", "아", "야" },
		new string[] { "(으)로", "으로", "로" },
	};

	const int SOUND_VOWEL = 0;
	const int SOUND_CONSONANT = 1;
	const int SOUND_RIEUL = 2;

	public static JosaTranslator Instance()
	{
		if (ms_instance == null)
		{
			ms_instance = new JosaTranslator();
		}

		return ms_instance;
	}

	public string Translate(string src)
	{
		if (string.IsNullOrEmpty(src))
		{
			return src;
		}

		StringBuilder sb = new StringBuilder(src.Length);
		int i = 0;
		while (i < src.Length)
		{
			string[] josa = FindJosa(src, i);
			if (josa == null)
			{
				sb.Append(src[i]);
				++i;
				continue;
			}

			int sound = GetLastSound(sb);
			bool isConsonant = (josa[1] == "으로") ? sound == SOUND_CONSONANT : sound != SOUND_VOWEL;
			sb.Append(isConsonant ? josa[1] : josa[2]);
			i += josa[0].Length;
		}

		return sb.ToString();
	}

	static string[] FindJosa(string src, int index)
	{
		for (int n = 0; n < JOSA_LIST.Length; ++n)
		{
			if (string.CompareOrdinal(src, index, JOSA_LIST[n][0], 0, JOSA_LIST[n][0].Length) == 0)
			{
				return JOSA_LIST[n];
			}
		}

		return null;
	}

	/// <summary>
	/// How the text so far ends: a vowel, a final consonant, or the final consonant ㄹ. Digits are
	/// read as Korean numbers (일, 삼, 육...); other letters count as vowels.
	/// </summary>
	static int GetLastSound(StringBuilder sb)
	{
		int j = sb.Length - 1;
		while (j >= 0)
		{
			if (sb[j] == ' ')
			{
				--j;
			}
			else if (sb[j] == ']')
			{
				while (j >= 0 && sb[j] != '[')
				{
					--j;
				}
				--j;
			}
			else
			{
				break;
			}
		}

		if (j < 0)
		{
			return SOUND_VOWEL;
		}

		char c = sb[j];
		if (c >= '\uAC00' && c <= '\uD7A3')
		{
			int final = (c - '\uAC00') % 28;
			return (final == 0) ? SOUND_VOWEL : ((final == 8) ? SOUND_RIEUL : SOUND_CONSONANT);
		}

		if ("178".IndexOf(c) >= 0)
		{
			return SOUND_RIEUL;
		}

		return ("036".IndexOf(c) >= 0) ? SOUND_CONSONANT : SOUND_VOWEL;
	}
}
