/*
 * Validates and converts input strings. CheckType maps a type code to one of the regex-based
 * checks. IsZenkaku and IsHankaku compare a string's byte count in enc with its char count.
 * IsOnlyAt builds a regex character class from an allowed-character string, and most of the
 * remaining predicates wrap it. IsFullString, IsHalfFullString and StrHalfFullString walk a string
 * one char at a time, turning each two-byte character into a code that is compared with the Z*
 * ranges. The static logger and enc are shared by every method, and each catch block logs before
 * rethrowing.
 */
using System.Text;
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections.Generic;
using Nouhin.Src.Common.Extensions;
using log4net;
using Nouhin.Src.Common.Definitions;

namespace Nouhin.Src.Common.Util
{
  public static class StringUtil
  {
    /// <summary>
    /// ログ出力
    /// </summary>
    internal static ILog logger = LogManager.GetLogger(Constant.DebugLog);
    /// <summary>
    /// Allowed-character strings passed to IsOnlyAt; each becomes the inside of a regex character
    /// class unchanged.
    /// </summary>
    private const string ALPHABETL = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    private const string ALPHABETS = "abcdefghijklmnopqrstuvwxyz";
    private const string NUMBER = "0123456789.";
    private const string DIGITS = "0123456789";
    private const string KIGOU = "!\"#$%&''()*+,-./0123456789:;<=>?@ [\\]^_`{|}~ ";
    /// <summary>
    /// Inclusive bounds on a character's two-byte code, tested by the three per-char scanners near
    /// the end of the class.
    /// </summary>
    private const int ZKIGOUCDMIN = 0x813F;
    private const int ZKIGOUCDMAX = 0x81FC;
    private const int ZMOZICDMIN = 0x824F;
    private const int ZMOZICDMAX = 0x84BE;
    private const int ZKANZICD1MIN = 0x889F;
    private const int ZKANZICD1MAX = 0x9872;
    private const int ZKANZICD2MIN = 0x989F;
    private const int ZKANZICD2MAX = 0xEAA4;
    /// <summary>
    /// Shared by IsZenkaku and IsHankaku for byte counting.
    /// </summary>
    private static readonly Encoding enc = Encoding.GetEncoding(Constant.CharacterCodeShiftJis);

    /// <summary>
    /// 指定した値の、指定した位置から、指定したサイズの文字列を取得する。(バイト指定)
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <param name="startPosition">開始位置</param>
    /// <param name="size">サイズ</param>
    /// <param name="encoding">エンコーディング</param>
    /// <returns>文字列</returns>
    public static string GetSubstringByByte(string value, int startPosition, int size, Encoding encoding)
    {
      try
      {
        // A null or empty value, or a missing encoding, yields null rather than an empty string.
        if (string.IsNullOrEmpty(value) || encoding == null)
        {
          return null;
        }

        //バイト数を求める
        if (encoding.GetByteCount(value) <= size)
        {
          // Reached when the whole value encodes to size bytes or fewer, so only a value longer
          // than size is cut; e.g. 10 bytes with size 10 returns null.
          return null;
        }
        //バイト列に変換
        var bytes = encoding.GetBytes(value);
        // startPosition and size count bytes, not chars, and startPosition plays no part in the
        // check above; e.g. 12 bytes with start 5 and size 10 runs past the array, GetString
        // throws ArgumentOutOfRangeException, and the catch logs and rethrows it.
        return encoding.GetString(bytes, startPosition, size);
      }
      catch (Exception ex)
      {
        //ログ出力
        logger.Error("文字列取得（バイト指定）でエラーが発生しました。", ex);
        // Only a masked placeholder is logged for the content, while the position and size are
        // written as given.
        logger.Error("内容：******");
        logger.Error("開始位置：" + startPosition);
        logger.Error("サイズ：" + size);
        //エラーを投げる
        throw;
      }
    }

    /// <summary>
    /// TEXTボックス入力値のタイプチェックを行う。
    /// </summary>
    /// <param name="value">入力値</param>
    /// <param name="type">チェックタイプ</param>
    /// <returns>true：成功、false：失敗</returns>
    public static bool CheckType(string value, string type)
    {

      try
      {

        // Either argument null or empty fails before any type code is compared.
        if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(type))
        {
          return false;
        }

        // Type codes are compared with Equals against the Constant.InputTerms values in this
        // order, so the first match decides which predicate runs.
        if (Constant.InputTerms1.Equals(type))
        {
          //全角入力のみ
          return IsZenkaku(value);
        }
        else if (Constant.InputTerms2.Equals(type))
        {
          //半角入力のみ
          return IsHankaku(value);
        }
        else if (Constant.InputTerms3.Equals(type))
        {
          //半角数字のみ
          return IsHalfNumber(value);
        }
        else if (Constant.InputTerms4.Equals(type))
        {
          //半角英大字のみ
          return IsHalfUpperAlpha(value);
        }
        else if (Constant.InputTerms5.Equals(type))
        {
          //半角英数大字のみ
          return IsHalfUpperAlphaNumber(value);
        }
        else if (Constant.InputTerms6.Equals(type))
        {
          //半角数字（+-符号可）
          return IsHalfNumberFugo(value);
        }
        else if (Constant.InputTerms7.Equals(type))
        {
          //半角数字（-符号可）
          return IsHalfNumberMinus(value);
        }
        else if (Constant.InputTerms8.Equals(type))
        {
          //半角数字（小数点可）
          return IsHalfNumberDecimal(value);
        }
        else if (Constant.InputTerms9.Equals(type))
        {
          //半角数字（カンマ、小数点、+-符号可）
          return IsHalfNumberCanmaDecimalFugo(value);
        }
        else if (Constant.InputTerms10.Equals(type))
        {
          //半角英数大字（-符号可）
          return IsHalfUpperAlphaNumberMinus(value);
        }
        else if (Constant.InputTerms90.Equals(type))
        {
          //契約番号
          if (value.Length < 2 || !IsHalfNumber(value.Substring(0, 2)))
          {
            // Fewer than two chars, or a first two chars that are not both ASCII digits, fails
            // before the remainder is looked at.
            return false;
          }
          // The remainder from index 2 must be ASCII letters or digits; with exactly two chars the
          // remainder is empty and IsHalfAlphaNumber returns false, so at least three chars are
          // needed, e.g. '12AB' passes and '12' fails.
          return IsHalfAlphaNumber(value.Substring(2, value.Length - 2));
        }
        else if (Constant.InputTerms100.Equals(type))
        {
          //契約番号
          if (value.Length < 2 || !Constant.KeiyakuNumFirst2.Contains(value.Substring(0, 2)))
          {
            // Here the two-char prefix must be found by Contains in Constant.KeiyakuNumFirst2
            // instead of merely being digits.
            return false;
          }
          // Same remainder rule as the previous type, so a bare two-char prefix fails here too.
          return IsHalfAlphaNumber(value.Substring(2, value.Length - 2));
        }

        // Any type code not listed above is rejected.
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("入力文字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        logger.Error("対象となる文字列：" + type);
        //エラーを投げる
        throw;

      }
    }
    /// <summary>
    /// 入力文字列チェック（全角のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsZenkaku(string value)
    {

      try
      {

        // Empty counts as not full-width here, unlike IsOnlyAt and IsFullString, which accept
        // empty.
        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Compares the total byte count with twice the char count, e.g. a 3-char string must
        // encode to exactly 6 bytes.
        if (enc.GetByteCount(value) == value.Length * 2)
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("全角文字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHankaku(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Passes only when bytes equal chars, e.g. 5 chars encoding to 5 bytes; one two-byte char
        // anywhere raises the count and fails.
        if (enc.GetByteCount(value) == value.Length)
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角文字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角数字のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfNumber(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // [0-9] is an ASCII range, so full-width or other Unicode digits fail; in .NET, $ also
        // matches just before a final newline, so '123' followed by one '\n' still passes, and the
        // checks below share this pattern shape.
        if (Regex.IsMatch(value, @"^[0-9]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("数字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角英大字のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfUpperAlpha(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Only A to Z; lowercase or mixed input such as 'ABc' fails.
        if (Regex.IsMatch(value, @"^[A-Z]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角英大字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角英数大字のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfUpperAlphaNumber(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Digits and uppercase letters in any mix, e.g. 'A1B2'; any lowercase letter fails.
        if (Regex.IsMatch(value, @"^[0-9A-Z]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角英数大字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角英数大字のみ判定-（ハイフン）を使用可）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfUpperAlphaNumberMinus(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // The trailing '-' in the class is a literal hyphen whose position and count are
        // unrestricted, so '-A-1' passes.
        if (Regex.IsMatch(value, @"^[0-9A-Z-]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角英数大字(-符号可)でエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列数値チェック（半角数字（+-符号可）判定（整数のみ想定））
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfNumberFugo(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // The class limits characters only, not where signs stand or how many there are, so
        // '+-12-' passes while '1.5' fails.
        if (Regex.IsMatch(value, @"^[0-9+-]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字チェック(+-符号可)チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列数値チェック（半角数字（-符号可）判定（整数のみ想定））
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfNumberMinus(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Like the signed check without '+': '-5' and '5-5' pass, '+5' fails.
        if (Regex.IsMatch(value, @"^[0-9-]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字チェック(-符号可)チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列数値チェック（半角数字（小数点可）判定（整数のみ想定））
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfNumberDecimal(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // '.' is literal inside the class and may repeat, so '1.2.3' passes while any sign fails.
        if (Regex.IsMatch(value, @"^[0-9.]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字チェック(小数点可)チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列数値チェック（半角数字（，、小数点、+-符号可）判定（整数のみ想定））
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfNumberCanmaDecimalFugo(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Digits, ',', '.', '+' and '-' in any arrangement, so both '-1,234.5' and ',,.' pass.
        if (Regex.IsMatch(value, @"^[0-9,.+-]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字(カンマ小数点+-符号可)チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 入力文字列チェック（半角英数字のみ判定）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <returns>True OR False</returns>
    public static bool IsHalfAlphaNumber(string value)
    {

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          return false;
        }

        // Accepts both letter cases, unlike the upper-only checks; CheckType uses it for the
        // remainder of the two contract-number types.
        if (Regex.IsMatch(value, @"^[0-9a-zA-Z]+$"))
        {
          return true;
        }
        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角英数字チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 文字列チェック（文字数チェック）
    /// </summary>
    /// <param name="value">対象文字列</param>
    /// <param name="checkKbn">チェック区分(以下 or 等しい)</param>
    /// <param name="length">文字列数</param>
    /// <returns>True OR False</returns>
    public static bool CheckLength(string value, string checkKbn, int length)
    {

      try
      {

        // A null or empty value fails even when length is 0 and equality is requested.
        if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(checkKbn))
        {
          return false;
        }

        // LengthInTextElements counts text elements, so a surrogate pair or a letter with
        // combining marks counts as one, unlike string.Length.
        StringInfo stringInfo = new StringInfo(value);
        // Constant.CheckTypeIka selects an at-most test (3 elements against length 5 passes),
        // Constant.CheckTypeEqual an exact match, and any other kind falls through to false.
        if (Constant.CheckTypeIka.Equals(checkKbn))
        {
          if (stringInfo.LengthInTextElements <= length)
          {
            return true;
          }
        }
        else if (Constant.CheckTypeEqual.Equals(checkKbn))
        {
          if (stringInfo.LengthInTextElements == length)
          {
            return true;
          }
        }

        return false;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("文字数チェックでエラーが発生しました。", ex);
        logger.Error("対象となる文字列：" + value);
        logger.Error("チェックタイプ：" + checkKbn);
        logger.Error("文字数：" + length);
        //エラーを投げる
        throw;

      }

    }
    /// <summary>
    /// 規定文字列判定
    /// </summary>
    /// <param name="regStr">許可する文字</param>
    /// <param name="checkStr">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsOnlyAt(string regStr, string checkStr)
    {
      // START and END are logged at Info level around every return, as in the wrappers below.
      logger.Info("START");

      try
      {

        // Unlike the regex checks above, a null or empty allowed set or input passes, so every
        // wrapper below treats null or empty as valid.
        if (string.IsNullOrEmpty(regStr) || string.IsNullOrEmpty(checkStr))
        {
          logger.Info("END");
          return true;
        }

        //全角文字のみの場合はエラー
        if (IsZenkaku(checkStr))
        {
          // A string made only of two-byte characters is rejected before the regex, whatever
          // regStr allows; a mix of one- and two-byte chars goes on to the regex.
          logger.Info("END");
          return false;
        }

        // regStr goes into the brackets as it stands, so '-' between two chars forms a range, '\\'
        // escapes the next char, and ']' or a leading '^' change the class; e.g. ',-.' in the
        // symbol strings is a range that covers the hyphen, and '\\]' keeps a bracket literal.
        // Every char must come from the class, and at least one is required.
        if (!Regex.IsMatch(checkStr, "^[" + regStr + "]+$"))
        {
          logger.Info("END");
          return false;
        }

        logger.Info("END");
        return true;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("規定文字列判定でエラーが発生しました。", ex);
        logger.Error("規定文字列：" + regStr);
        logger.Error("チェック対象文字列：" + checkStr);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 数字判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsDigit(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // DIGITS allows only 0 to 9, but through IsOnlyAt a null or empty value returns true.
        result = IsOnlyAt(DIGITS, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("数字判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 数値判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsNumber(this string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // NUMBER adds '.' without limiting its count, so '1.2.3' passes; declared as an extension
        // method on string.
        result = IsOnlyAt(NUMBER, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("数値判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角数字指定判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsReal(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Digits, '.' and a trailing literal '-' in any order, so '-1.5' and '1-.' both pass.
        result = IsOnlyAt("0123456789.-", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字 + '-' チェックでエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角数字(0～9、小数点なし)指定判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsSNum(this string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Digits and '-' only; the hyphen is last in the class, so it stays literal: '-12' passes
        // and '1.2' fails.
        result = IsOnlyAt("0123456789-", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角数字(0～9、小数点なし) + '-' チェックでエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角大文字アルファベット判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaL(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Same letters as IsHalfUpperAlpha, except that null or empty returns true here.
        result = IsOnlyAt(ALPHABETL, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角大文字アルファベット判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角小文字アルファベット判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaS(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Lowercase counterpart of the previous wrapper; any uppercase letter or digit fails.
        result = IsOnlyAt(ALPHABETS, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角小文字アルファベット判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角アルファベット判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaLS(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Both cases of letters; any digit fails.
        result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角アルファベット判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角アルファベット＆数値判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaDigits(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Uppercase letters and digits only, e.g. 'AB12' passes and 'ab12' fails.
        result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角アルファベット＆数値判定（アルファベット大文字のみ）でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角アルファベット＆数値判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaLDigits(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Same set as IsHalfAlphaNumber, but with IsOnlyAt's rule that empty passes and with the
        // two-byte-only pre-check.
        result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角アルファベット＆数値判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角アルファベット＆数値判定(,含む)
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaLSNum(this string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Letters of both cases and digits, with '.' as the only other allowed char.
        result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789.", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角アルファベット＆数値判定(,含む)でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角アルファベット大・数字のみかチェック
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaLNum(string value)
    {
      logger.Info("START");

      try
      {
        bool result = false;
        // Uppercase letters, digits and '.'; lowercase fails.
        result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.", value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角アルファベット大・数字のみかチェックでエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角大文字アルファベット＆数値判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfAlphaLNSign(string value)
    {
      logger.Info("START");

      try
      {
        // Uppercase letters, digits, ASCII punctuation and space; inside the brackets '\\]' stays
        // a literal bracket and ',-.' is a range, while lowercase letters fail.
        const string str = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.!\"#$%&''()*+,-./0123456789:;<=>?@ [\\]^_`{|}~ ";
        bool result = false;
        result = IsOnlyAt(str, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角大文字アルファベット＆数値判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 半角判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfString(this string value)
    {
      logger.Info("START");

      try
      {
        // The previous set plus lowercase letters; the same string is repeated inline in
        // IsHalfFullString and StrHalfFullString.
        const string str = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789.!\"#$%&''()*+,-./0123456789:;<=>?@ [\\]^_`{|}~ ";
        bool result = false;
        result = IsOnlyAt(str, value);
        logger.Info("END");
        return result;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("半角判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 全角判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsFullString(string value)
    {
      logger.Info("START");

      try
      {

        // Null or empty passes, matching IsOnlyAt's rule.
        if (string.IsNullOrEmpty(value))
        {
          logger.Info("END");
          return true;
        }
        // Only '\n' is removed before scanning, so a '\r' is still checked as a char.
        var str = value.Replace("\n", "");
        for (var i = 0; i < str.Length; i++)
        {

          // Each char is tested alone and must encode to two bytes; otherwise the whole string
          // fails at once.
          if (IsZenkaku(str.Substring(i, 1)))
          {
            // The encoding is fetched again by name for every two-byte char rather than reusing
            // enc.
            var sjis = Encoding.GetEncoding(Constant.CharacterCodeShiftJis).GetBytes(str.Substring(i, 1));
            // Joins the two bytes as text and parses them back as hex; if each byte is written as
            // two hex digits, bytes 0x88 and 0x9F give 0x889F, the same as first byte * 256 +
            // second.
            var vCode = sjis[0].ToString(Constant.CharacterFormatX2) + sjis[1].ToString(Constant.CharacterFormatX2);
            var iCode = int.Parse(vCode, NumberStyles.AllowHexSpecifier);

            // Passes when the code lies in any of the four inclusive ranges; e.g. 0x889F equals
            // ZKANZICD1MIN and passes, while 0x8240 lies between ZKIGOUCDMAX and ZMOZICDMIN and
            // fails.
            var result = ((ZKIGOUCDMIN <= iCode && iCode <= ZKIGOUCDMAX) || // 記号
              (ZMOZICDMIN <= iCode && iCode <= ZMOZICDMAX) || // 文字
              (ZKANZICD1MIN <= iCode && iCode <= ZKANZICD1MAX) || // 第１水準漢字
              (ZKANZICD2MIN <= iCode && iCode <= ZKANZICD2MAX)); // 第２水準漢字

            if (!result)
            {
              logger.Info("END");
              return false; // 全角だが、規定外
            }
          }
          else
          {
            logger.Info("END");
            return false; // 全角ではない
          }
        }

        logger.Info("END");
        return true;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("全角判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }

    }

    /// <summary>
    /// 規定全角＆半角判定
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>結果 True:クリア False:エラー</returns>
    public static bool IsHalfFullString(string value)
    {
      logger.Info("START");

      try
      {

        if (string.IsNullOrEmpty(value))
        {
          logger.Info("END");
          return true;
        }
        // Same newline stripping and per-char loop as IsFullString, but one-byte chars are also
        // accepted when they are in the half-width set.
        var str = value.Replace("\n", "");
        for (var i = 0; i < str.Length; i++)
        {

          if (IsZenkaku(str.Substring(i, 1)))
          {
            // Two-byte chars go through the same code and range test as IsFullString.
            var sjis = Encoding.GetEncoding(Constant.CharacterCodeShiftJis).GetBytes(str.Substring(i, 1));
            var vCode = sjis[0].ToString(Constant.CharacterFormatX2) + sjis[1].ToString(Constant.CharacterFormatX2);
            var iCode = int.Parse(vCode, NumberStyles.AllowHexSpecifier);

            var result = ((ZKIGOUCDMIN <= iCode && iCode <= ZKIGOUCDMAX) || // 記号
              (ZMOZICDMIN <= iCode && iCode <= ZMOZICDMAX) || // 文字
              (ZKANZICD1MIN <= iCode && iCode <= ZKANZICD1MAX) || // 第１水準漢字
              (ZKANZICD2MIN <= iCode && iCode <= ZKANZICD2MAX)); // 第２水準漢字

            if (!result)
            {
              logger.Info("END");
              return false; // 全角だが、規定外
            }
          }
          else
          {
            // One char at a time is checked through IsOnlyAt against letters, digits, punctuation
            // and space; a char that reaches here never trips the two-byte-only pre-check.
            var result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789.!\"#$%&''()*+,-./0123456789:;<=>?@ [\\]^_`{|}~ ", str.Substring(i, 1));
            if (!result)
            {
              logger.Info("END");
              return false; // 規定外文字
            }

          }
        }

        logger.Info("END");
        return true;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("規定全角＆半角判定でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 規定外文字抽出
    /// </summary>
    /// <param name="value">検査対象文字列</param>
    /// <returns>規定外文字を格納した配列</returns>
    public static string[] StrHalfFullString(string value)
    {
      logger.Info("START");

      try
      {

        // Null or empty gives an empty array, never null.
        if (string.IsNullOrEmpty(value))
        {
          logger.Info("END");
          return Array.Empty<string>();
        }

        var str = value.Replace("\n", "");
        // Collects rejected chars in input order; a rejected char that repeats is added once per
        // occurrence.
        var kisokuList = new List<string>();
        for (var i = 0; i < str.Length; i++)
        {

          if (IsZenkaku(str.Substring(i, 1)))
          {
            var sjis = Encoding.GetEncoding(Constant.CharacterCodeShiftJis).GetBytes(str.Substring(i, 1));
            var vCode = sjis[0].ToString(Constant.CharacterFormatX2) + sjis[1].ToString(Constant.CharacterFormatX2);
            var iCode = int.Parse(vCode, NumberStyles.AllowHexSpecifier);

            var result = ((ZKIGOUCDMIN <= iCode && iCode <= ZKIGOUCDMAX) || // 記号
              (ZMOZICDMIN <= iCode && iCode <= ZMOZICDMAX) || // 文字
              (ZKANZICD1MIN <= iCode && iCode <= ZKANZICD1MAX) || // 第１水準漢字
              (ZKANZICD2MIN <= iCode && iCode <= ZKANZICD2MAX)); // 第２水準漢字

            if (!result)
            {
              // A two-byte char outside every range is recorded and scanning goes on, where
              // IsHalfFullString would return at once.
              kisokuList.Add(str.Substring(i, 1));
            }
          }
          else
          {
            var result = IsOnlyAt("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789.!\"#$%&''()*+,-./0123456789:;<=>?@ [\\]^_`{|}~ ", str.Substring(i, 1));
            if (!result)
            {
              // A one-byte char outside the half-width set is collected the same way.
              kisokuList.Add(str.Substring(i, 1));
            }

          }
        }

        logger.Info("END");
        // An empty array means IsHalfFullString returns true for the same input.
        return kisokuList.ToArray();

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("規定外文字抽出でエラーが発生しました。", ex);
        logger.Error("チェック対象文字列：" + value);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 文字列→int変換(デフォルト値あり)
    /// </summary>
    /// <param name="value">変換対象文字列</param>
    /// <param name="defaultValue">デフォルト値</param>
    /// <returns>int</returns>
    public static int ToIntOrDefault(string value, int defaultValue)
    {

      //変換した整数を格納する変数
      int resultInt;

      try
      {

        // int.TryParse uses the current culture and NumberStyles.Integer, so surrounding
        // whitespace and a leading sign are allowed; null, '1.5', '1,000' and overflow such as
        // '3000000000' all return defaultValue.
        if (!int.TryParse(value, out resultInt))
        {
          return defaultValue;
        }

        return resultInt;

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("文字列数値変換（デフォルトあり）でエラーが発生しました。", ex);
        logger.Error("変換文字列：" + value);
        logger.Error("デフォルト値：" + defaultValue);
        //エラーを投げる
        throw;

      }
    }

    /// <summary>
    /// 文字列 → 小数値変換チェック
    /// </summary>
    /// <param name="value">変換対象文字列</param>
    /// <returns>true:数値変換可 false:数値変換不可</returns>
    public static bool CheckStrToFloat(this string value)
    {

      try
      {

        //変換した小数値を格納する変数
        float resultInt;

        // float.TryParse uses the current culture with float and thousands styles, so the accepted
        // decimal and group separators follow that culture; null returns false without throwing.
        return float.TryParse(value, out resultInt);

      }
      catch (Exception ex)
      {

        //ログ出力
        logger.Error("文字列小数値変換チェックでエラーが発生しました。", ex);
        logger.Error("変換文字列：" + value);
        //エラーを投げる
        throw;

      }
    }
  }
}
