/*
 * Keeps one static table of display strings that GetText reads, filled from built-in per-language
 * default tables and from any AddValue calls. Init builds the defaults through SetDefaultData,
 * then sets CurrentLanguage from the saved "locale" number. Setting CurrentLanguage copies that
 * language's defaults into the active table through AddValue. AddValue and GetText call Init on
 * first use if it has not run yet.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 로컬라이징 메니저
/// 리소스에서 언어적 요소를 따로 뽑아내어 관리하는 시스템
/// </summary>
public class LanguageManager
{
    /// <summary>
    /// The saved "locale" number is cast to this enum, so 0 is ko and 1 is en.
    /// </summary>
    public enum LANGUAGE
    {
        ko,
        en,
    }



    /// <summary>
    /// Active key-to-text table shared by all callers; a language switch overwrites only keys that
    /// are in that language's default table, so other keys added through AddValue keep their
    /// values.
    /// </summary>
    private static Dictionary<string, string> m_dic = new Dictionary<string, string>();
    private static LANGUAGE m_currentLanguage = LANGUAGE.ko;

    public static LANGUAGE CurrentLanguage
    {
        get { return m_currentLanguage; }
        // Needs m_defaultDic to be built first, otherwise the lookup below hits a null table; a
        // value with no entry in m_defaultDic makes the dictionary indexer throw
        // KeyNotFoundException.
        set 
        {
            m_currentLanguage = value;

            var dic = m_defaultDic[value];

            foreach (var item in dic)
            {
                AddValue(item.Key, item.Value);
            }
        }
    }

    /// <summary>
    /// Built-in strings per language, created by SetDefaultData and only read by the
    /// CurrentLanguage setter.
    /// </summary>
    private static Dictionary<LANGUAGE, Dictionary<string, string>> m_defaultDic;

    private static bool isInit = false;
    public static void Init()
    {
        // Must be set before SetDefaultData and the CurrentLanguage assignment: the setter calls
        // AddValue, which would call Init again while isInit was still false.
        isInit = true;


        SetDefaultData();

        // With no saved value the default 0 selects ko; any saved number other than 0 or 1 gives
        // an undefined LANGUAGE and the setter's lookup throws.
        CurrentLanguage = (LANGUAGE)BetterPlayerPrefs.GetInt("locale", 0);
    }

    private static void SetDefaultData()
    {
        // Recreated on every Init call, so a second Init rebuilds the defaults without
        // duplicate-key errors, while m_dic keeps its entries.
        m_defaultDic = new Dictionary<LANGUAGE, Dictionary<string, string>>();
        m_defaultDic.Add(LANGUAGE.ko, new Dictionary<string, string>());
        m_defaultDic.Add(LANGUAGE.en, new Dictionary<string, string>());


        // GetText returns these texts unformatted, so entries with {0} or {1} placeholders, some
        // with date formats such as {0:yyyy-MM-dd H:mm}, must be passed through string.Format by
        // the caller.
        AddDefaultDic("DefaultLocal_0", string.Empty, "네트워크 오류");
        AddDefaultDic("DefaultLocal_1", string.Empty, "네트워크 상태가 원활하지 않습니다.\n다시 시도하시겠습니까?");
        AddDefaultDic("DefaultLocal_2", string.Empty, "네");
        AddDefaultDic("DefaultLocal_3", string.Empty, "아니오");
        AddDefaultDic("DefaultLocal_4", string.Empty, "세션이 만료되었습니다. 재접속이 필요합니다.");
        AddDefaultDic("DefaultLocal_5", string.Empty, "\n재시도 하시겠습니까?");
        AddDefaultDic("DefaultLocal_6", string.Empty, "재시도");
        AddDefaultDic("DefaultLocal_7", string.Empty, "종료");
        AddDefaultDic("DefaultLocal_8", string.Empty, "게스트로 로그인 하시면 게임 삭제 및 기기 변경 시 게임 데이터가 저장되지 않습니다. 계속 하시겠습니까?");
        AddDefaultDic("DefaultLocal_9", string.Empty, "로그인 서버가 혼잡합니다. 다시 시도해주세요.");
        AddDefaultDic("DefaultLocal_10", string.Empty, "네트워크 상태를 확인후 재시도 하시기 바랍니다.");
        AddDefaultDic("DefaultLocal_11", string.Empty, "알림");
        AddDefaultDic("DefaultLocal_12", string.Empty, "로그인 오류 : 고객센터에 문의 바랍니다 (code 109)");
        AddDefaultDic("DefaultLocal_13", string.Empty, "SNS 로그인을 이용하시려면 권한 이용에 동의하셔야 합니다. (code 121)");
        AddDefaultDic("DefaultLocal_14", string.Empty, "로그인 오류 : 고객센터에 문의 바랍니다 (code 110)");
        AddDefaultDic("DefaultLocal_15", string.Empty, "계정 연동중 취소로 인해\n계정 연동이 완료 되지 않았습니다.\n(code : {0})");
        AddDefaultDic("DefaultLocal_16", string.Empty, "SNS 로그인을 이용하시려면 권한 이용에 동의하셔야 합니다.(code 900)");
        AddDefaultDic("DefaultLocal_17", string.Empty, "로그인 서버가 혼잡합니다. 다시 시도해주세요.\n(code : {0})");
        AddDefaultDic("DefaultLocal_18", string.Empty, "P+ 로그인 오류 : 고객센터에 문의 바랍니다.");
        AddDefaultDic("DefaultLocal_19", string.Empty, "구글 로그인을 이용하기 위해서는 주소록 권한이 설정되어 있어야 합니다. 설정창으로 이동하시겠습니까?");
        AddDefaultDic("DefaultLocal_20", string.Empty, "예");
        AddDefaultDic("DefaultLocal_21", string.Empty, "아니오");
        AddDefaultDic("DefaultLocal_22", string.Empty, "최신버전이 업데이트 되었습니다. 마켓에서 업데이트 후 이용해주세요.\n현재 버전 : {0}\n최신 버전 : {1}");
        AddDefaultDic("DefaultLocal_23", string.Empty, "\n'업데이트' 버튼이 보이지 않을 경우 앱스토어 우측하단 '업데이트' 탭에서 확인 부탁 드립니다.");
        AddDefaultDic("DefaultLocal_24", string.Empty, "업데이트로 인해 게임을 종료합니다.");
        AddDefaultDic("DefaultLocal_25", string.Empty, "{0:yyyy-MM-dd H:mm} 부터 {1:yyyy-MM-dd H:mm}까지 서버 점검 시간입니다.\n 카페 공지 사항을 참고하세요.");
        AddDefaultDic("DefaultLocal_26", string.Empty, "점검으로 인해 게임을 종료합니다.");
        AddDefaultDic("DefaultLocal_27", string.Empty, "게임 서버가 업데이트 되었습니다.\n앱스토어에서 업데이트를 실행해주세요");
        AddDefaultDic("DefaultLocal_28", string.Empty, "개인 이용 제한된 계정입니다. 고객센터로 문의해주세요.\n고객센터 : mobilecs@help.example");
        AddDefaultDic("DefaultLocal_29", string.Empty, "\n이용제한 날짜 : {0:yyyy-MM-dd H:mm}까지");
        AddDefaultDic("DefaultLocal_30", string.Empty, "게임 이용 제한 안내");
        AddDefaultDic("DefaultLocal_31", string.Empty, "해당 계정은 이용 불가능한 상태입니다. 고객센터에 문의 바랍니다. 계정 ID : {0}");
        AddDefaultDic("DefaultLocal_32", string.Empty, "해당 유저를 찾을 수 없습니다.");
        AddDefaultDic("DefaultLocal_33", string.Empty, "해당 계정은 탈퇴 진행중인 계정입니다.\n탈퇴 처리 예정 시간은 {0:yyyy-MM-dd H:mm} 입니다.\n 탈퇴 철회를 진행하시겠습니까?\n확인 버튼을 누르면 철회를, 취소를 누르면 게임을 종료합니다.");
        AddDefaultDic("DefaultLocal_34", string.Empty, "확인");
        AddDefaultDic("DefaultLocal_35", string.Empty, "취소");
        AddDefaultDic("DefaultLocal_36", string.Empty, "탈퇴가 철회되었습니다. 다시 로그인 하시기 바랍니다.");
        AddDefaultDic("DefaultLocal_37", string.Empty, "닉네임을 입력해주세요.");
        AddDefaultDic("DefaultLocal_38", string.Empty, "닉네임에는 공백을 포함할 수 없습니다.");
        AddDefaultDic("DefaultLocal_39", string.Empty, "특수문자는 사용할 수 없습니다.");
        AddDefaultDic("DefaultLocal_40", string.Empty, "닉네임은 2글자이상 8글자이하만 가능합니다.");
        AddDefaultDic("DefaultLocal_41", string.Empty, "금칙어가 포함되어 있습니다.");
        AddDefaultDic("DefaultLocal_42", string.Empty, "이미 사용중인 캐릭터 이름입니다.");
        AddDefaultDic("DefaultLocal_43", string.Empty, "게임 데이터를 불러오고 있습니다");
        AddDefaultDic("DefaultLocal_44", string.Empty, "노블레스로 입장합니다.");
        AddDefaultDic("DefaultLocal_45", string.Empty, "퍼미션 관련 안내창");
        AddDefaultDic("DefaultLocal_46", string.Empty, "필수 권한이 허용되지 않으면 정상적인 설치 및 이용이 불가능합니다. 권한을 다시 설정하시겠습니까?\n * '다시 묻지 않기'를 선택하신 경우 '설정 > 애플리케이션 > NOBLEESE > 저장공간 및 전화 권한'에서 설정 변경이 가능합니다.");
        AddDefaultDic("DefaultLocal_47", string.Empty, "재설정");
        AddDefaultDic("DefaultLocal_48", string.Empty, "게임종료");
        AddDefaultDic("DefaultLocal_49", string.Empty, "구글 로그인을 이용하기 위해서는 주소록 권한이 설정되어 있어야 합니다. 설정창으로 이동하시겠습니까?");
        AddDefaultDic("DefaultLocal_50", string.Empty, "예");
        AddDefaultDic("DefaultLocal_51", string.Empty, "아니오");
        AddDefaultDic("DefaultLocal_52", string.Empty, "약관동의를 하지 않으면 노블레스를 이용 하실 수 없습니다.");
        AddDefaultDic("DefaultLocal_53", string.Empty, "처리 불가능한 서버");
        AddDefaultDic("DefaultLocal_54", string.Empty, "업데이트로 인해 게임을 종료합니다.");
        AddDefaultDic("DefaultLocal_55", string.Empty, "게임 구동을 위한 초기화 작업 진행중입니다.");
        AddDefaultDic("DefaultLocal_56", string.Empty, "서버 점검중입니다. 카페 공지사항을 참고하세요.");
        AddDefaultDic("DefaultLocal_57", string.Empty, "최신버전이 업데이트 되었습니다. 마켓에서 업데이트 후 이용해주세요.");
        AddDefaultDic("DefaultLocal_58", string.Empty, "게임 구동을 위한 초기화 작업 진행중입니다.");
        AddDefaultDic("DefaultLocal_59", string.Empty, "파일 리스트를 받는 중입니다.");
        AddDefaultDic("DefaultLocal_60", string.Empty, "파일을 다운로드중입니다");
        AddDefaultDic("DefaultLocal_61", string.Empty, "게임에 필요한 리소스를 다운받는 중입니다.\n와이파이 환경에서 다운받는 것을 권장합니다");
        AddDefaultDic("DefaultLocal_62", string.Empty, "파일을 다운로드중입니다.");
        AddDefaultDic("DefaultLocal_63", string.Empty, "파일 다운로드 완료");
        AddDefaultDic("DefaultLocal_64", string.Empty, "게임을 시작합니다");
        AddDefaultDic("DefaultLocal_65", string.Empty, "저장공간이 부족합니다. 저장공간 확보 후 다시 이용 바랍니다.");
        AddDefaultDic("DefaultLocal_66", string.Empty, "다운로드중 에러가 났습니다. 재시도 하시겠습니까?");
        AddDefaultDic("DefaultLocal_67", string.Empty, "Noblesse with RENLAREN WEBTOON 은 원활한 게임 플레이를 위해\n아래와 같은 권한을 필요로 하고 있습니다.");
        AddDefaultDic("DefaultLocal_68", string.Empty, "미디어 파일 엑세스 (필수적 접근권한)");
        // Bracketed tags inside the text are stored and returned as-is; only the code that
        // displays the text interprets them.
        AddDefaultDic("DefaultLocal_69", string.Empty, "해당 권한은 단말기 내 프로그램 설치 및 데이터 저장 등을 위해 필요합니다.\n[c][ffc522]권한을 허용하면 단말기 용량 부족 시 외장 메모리로 게임을 설치하실 수 있습니다.[/c]");
        AddDefaultDic("DefaultLocal_70", string.Empty, "전화기능 엑세스 (필수적 접근권한)");
        AddDefaultDic("DefaultLocal_71", string.Empty, "해당 권한은 이용자 계정 생성 및 확인을 위해 필요합니다.\n[c][ffc522]이 권한은 이벤트 보상 및 고객 응대에 필요한 단말기 정보 수집 용도로 사용됩니다.[/c]");
        AddDefaultDic("DefaultLocal_72", string.Empty, "주소록 엑세스 (선택적 접근권한)");
        AddDefaultDic("DefaultLocal_73", string.Empty, "고객님의 주소록 파일에는 접근하지 않고, 계정확인 용도로만 사용되오니 안심하셔도 됩니다.\n[c][ffc522]이 권한은 계정 확인에 사용되며 구글 로그인을 위해서는 주소록 권한을 허용해 주시기 바랍니다.[/c]");
        AddDefaultDic("DefaultLocal_74", string.Empty, "*'다시 묻지 않기'를 선택하신 경우 '설정 > 애플리케이션 > NOBLEESE > 저장공간 및 전화 권한'에서 설정 변경이 가능합니다.");
        AddDefaultDic("DefaultLocal_75", string.Empty, "닉네임을 입력하세요.");
        AddDefaultDic("DefaultLocal_76", string.Empty, "[i]로그인[/i]");
        AddDefaultDic("DefaultLocal_77", string.Empty, "[i]화면을 터치해서 로그인[/i]");
        AddDefaultDic("DefaultLocal_78", string.Empty, "캐릭터 생성");
        AddDefaultDic("DefaultLocal_79", string.Empty, "패치 정보를 받을 수 없습니다. 네트워크 상태를 확인해주세요");
        AddDefaultDic("DefaultLocal_80", string.Empty, "캐시 데이터가 올바르지 않아 게임을 종료합니다.\n재접속 이후에도 같은 문제가 발생하면 재설치 바랍니다. 이용에 불편을 드려 죄송합니다.");
        AddDefaultDic("DefaultLocal_81", string.Empty, "노블레스를 종료하시겠습니까?");
    }

    /// <summary>
    /// Only the ko table receives entries and the en argument is not stored, so the en table stays
    /// empty and switching to en leaves the current texts in place; Add throws on a repeated key,
    /// so each key here must be unique.
    /// </summary>
    private static void AddDefaultDic(string key, string en, string ko)
    {
        m_defaultDic[LANGUAGE.ko].Add(key, ko);
    }

    /// <summary>
    /// 언어 데이터 추가 or 언데이트
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void AddValue(string key, string value)
    {
        // 만에 하나 초기화 하지 않은 상태에서 데이터를 넣으려는 사태가 일어나면 자동 초기화
        if (isInit == false)
            Init();

        // A null or empty key is logged and ignored, leaving the table unchanged.
        if (string.IsNullOrEmpty(key))
        {
            Debuger.LogError("ERROR key is empty");
            return;
        }

        // Adds a new key or overwrites an existing one, so a later call for the same key wins.
        if (m_dic.ContainsKey(key))
        {
            m_dic[key] = value;
        }
        else
        {
            m_dic.Add(key, value);
        }
    }

    /// <summary>
    /// 언어에 맞는 텍스트를 가져온다
    /// key에 해당하는 값이 없으면 key를 반환
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetText(string key)
    {
        // 만에 하나 초기화 하지 않은 상태에서 데이터를 얻으려는 사태가 일어나면 자동 초기화
        if (isInit == false)
            Init();

        // No null check here, so a null key makes ContainsKey throw ArgumentNullException.
        if (m_dic.ContainsKey(key))
        {
            return m_dic[key];
        }
        else
        {
            // A missing key gives the key built into a marker string by Util.CombineString with
            // "**" before and after it, instead of throwing.
            string returnValue = Util.CombineString("**", key, "**");

            return returnValue;
        }
    }
}
