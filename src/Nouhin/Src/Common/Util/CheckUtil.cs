/*
 * Validates XML element text and file names against a per-call check kind, length rule and
 * character format, and reports each violation through ComUtil.OutPutErrXmlProperty with a message
 * code. The ItemCheck overloads collect the text of every element with a given tag and pass it to
 * the first ElementCheck overload. The second ElementCheck overload takes the values directly,
 * together with a parallel array of file names. NamingCheck applies the same format tokens to one
 * file name and only returns a result. RecordFileName appends to the shared list
 * BaseProperty.hozonFilePropertyList. Every method logs START on entry, and on an exception it
 * logs the failure with most of its arguments and rethrows.
 */
namespace Nouhin.Src.Common.Util
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using Nouhin.Src.Prop;
    using Nouhin.Src.Prop.Check;
    using Nouhin.Src.Common.Definitions;

    #endregion using

    /// <summary>チェック関連の処理を行うユーティリティクラス</summary>
    /// <remarks>チェック関連の処理を行うユーティリティクラス</remarks>
    public static class CheckUtil
    {
        /// <summary>ログ出力クラス</summary>
        /// <remarks>ログ出力クラス</remarks>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger(Constant.DebugLog);

        /// <summary>チェック種別マップ</summary>
        /// <remarks>チェック種別マップ</remarks>
        private static readonly IDictionary<string, int> checkKindMap = new Dictionary<string, int>()
        {
            {"ckNoCheck", 0},
            {"ckNum", 1},
            {"ckLHan", 2},
            {"ckHan", 3},
            {"ckZen", 4},
            {"ckReg", 5},
            {"ckExact", 6},
            {"ckCoordinate", 7},
            {"ckDigit", 8},
            {"ckReal", 9},
            {"ckSNum", 10}
        };

        /// <summary>チェック種別（checkKindMapのキー）</summary>
        public enum CheckKind
        {
            /// <summary>
            /// The members are declared in the same order as the keys of checkKindMap, so each
            /// member's default ordinal equals the number the map gives its name: ckNoCheck is 0,
            /// ckReg is 5 and ckSNum is 10. A member's ToString() is therefore a kind string that
            /// ElementCheck recognises.
            /// </summary>
            ckNoCheck, ckNum, ckLHan, ckHan, ckZen, ckReg, ckExact, ckCoordinate, ckDigit, ckReal, ckSNum
        }

        /// <summary>
        /// エレメント型：XMLの要素内容の文字書式・数のチェックを行う。
        /// </summary>
        /// <param name="mediaNo">メディア番号</param>
        /// <param name="file">内容</param>
        /// <param name="tag">タグ名</param>
        /// <param name="arrayValue">チェック対象要素名</param>
        /// <param name="blankFlg">空白有無</param>
        /// <param name="kind">エラーチェック種別</param>
        /// <param name="minLen">最小文字数</param>
        /// <param name="maxLen">最大文字数</param>
        /// <param name="format">フォーマット文字列</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="outFlg">出力制御フラグ</param>
        /// <returns>チェック結果</returns>
        public static bool ElementCheck(int mediaNo, string file, string tag, string[] arrayValue, bool blankFlg,
            string kind, int minLen, int maxLen, string format = "", string msg = "", string outFlg = "")
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");
            // Each value in arrayValue is checked on its own, in four stages. First comes blank
            // handling, then a kind check chosen by errorType, then a Shift_JIS byte-length check
            // when maxLen is non-zero, and last a per-character format check when format is given.
            // A failure in the kind or length stage reports one message and skips the later stages
            // for that value. The loop always moves on to the next value, so one call can report
            // several errors across values.
            try
            {
                //引数チェック
                if (arrayValue == null)
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");
                    // A null array returns false before any value is examined or any message is
                    // reported.
                    return false;
                }
                //エラーの種類
                int errorType;
                //エラーチェック種別を数値に変換
                checkKindMap.TryGetValue(kind, out errorType);

                // errorType now holds the number that checkKindMap gives for kind. A kind missing
                // from the map leaves it at 0, so no kind check runs and only the length and
                // format stages apply. A null kind makes TryGetValue throw ArgumentNullException,
                // which the catch block logs and rethrows. addMsg holds the message code used when
                // kinds 2 and 3 fail their IsHalfString test.
                string addMsg = "";
                bool isErrAlphanumeric = true;
                // flagContinue is the method's result. It starts true, and each blocking error
                // sets it false. Only the alphanumeric notice at the end of an iteration can set
                // it back.
                bool flagContinue = true;

                // Any outFlg that is not exactly four characters long, including null and empty,
                // is replaced by the default. This guarantees the Substring below always has a
                // second character to read.
                if (string.IsNullOrEmpty(outFlg) || outFlg.Length != 4)
                {
                    outFlg = "eeee";
                }

                // Only the second character of outFlg is read. When it is "w", IsHalfString
                // failures of kinds 2 and 3 are reported as 3004. Otherwise addMsg stays empty and
                // 3003 is filled in when the first such failure occurs. For example, "ewee"
                // selects 3004, while "eeee", or a flag of the wrong length, leads to 3003.
                if ("w".Equals(outFlg.Substring(1, 1)))
                {
                    addMsg = "3004";
                }

                //ファイル単位にチェック
                foreach (string value in arrayValue)
                {
                    // This is reset for each value so that an alphanumeric notice raised for one
                    // value is not carried into the next.
                    isErrAlphanumeric = true;
                    // Keeps the result as it stood before this value, so the notice at the end of
                    // the iteration can restore it. A null entry in arrayValue makes the Trim call
                    // below throw NullReferenceException, which is logged and rethrown.
                    bool flagContinueBefore = flagContinue;
                    //空ならば空白有無によって処理が別れる。
                    if (string.IsNullOrEmpty(value.Trim()))
                    {
                        //空白チェックがtrueならば何もしない。
                        if (!blankFlg)
                        {
                            // A value that is empty or whitespace only counts as blank. With
                            // blankFlg false it is reported as 3001 and makes the result false;
                            // with blankFlg true it passes silently. In either case a blank value
                            // skips the kind, length and format stages entirely.
                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                Constant.Ecd3Error, mediaNo, "3001", new string[] { tag });
                            //終了フラグをfalseに
                            flagContinue = false;
                        }
                    }
                    else
                    {
                        // Kind checks are chosen by errorType from 1 to 10. A value of 0, or a
                        // kind missing from the map, matches no branch and falls straight through
                        // to the length stage.
                        if (errorType == 1)
                        {
                            //半角数字チェック
                            if (!StringUtil.IsNumber(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3002", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                // continue skips the length, format and alphanumeric-notice stages
                                // for this value, so a value that fails its kind check gets only
                                // that one message.
                                continue;
                            }
                        }
                        else if (errorType == 2)
                        {
                            //半角系（許容パターン）
                            if (!StringUtil.IsHalfString(value))
                            {
                                //warningメッセージに会わした付加文字
                                if (StringUtil.Equals(addMsg, ""))
                                {
                                    // addMsg is set to 3003 only when outFlg did not already
                                    // select 3004. Once set, it keeps that code for the remaining
                                    // values of this call.
                                    addMsg = "3003";
                                }

                                // The code in addMsg is the only message in this overload whose
                                // number depends on outFlg; every other code here is fixed.
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file, Constant.Ecd3Error, mediaNo,
                                    addMsg, new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                            else if (!StringUtil.IsHalfAlphaLNSign(value))
                            {
                                // A value that passes IsHalfString but fails IsHalfAlphaLNSign is
                                // not rejected here. isErrAlphanumeric defers the notice to the
                                // end of the iteration, after the length and format stages have
                                // run. flagContinue is set false here and is restored when that
                                // notice is issued.
                                isErrAlphanumeric = false;
                                flagContinue = false;
                            }
                        }
                        else if (errorType == 3)
                        {
                            //半角系（半角カナを含む）
                            if (!StringUtil.IsHalfString(value))
                            {
                                //warningメッセージに会わした付加文字
                                if (StringUtil.Equals(addMsg, ""))
                                {
                                    // Kind 3 uses the same IsHalfString test and message code as
                                    // kind 2, but raises no alphanumeric notice for a value that
                                    // passes.
                                    addMsg = "3003";
                                }

                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file, Constant.Ecd3Error, mediaNo,
                                    addMsg, new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 4)
                        {
                            //全角（2BにNullも含む）文字列
                            if (!StringUtil.IsFullString(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3005", new string[] { tag });
                                flagContinue = false;
                                continue;
                            }
                        }
                        else if (errorType == 5)
                        {
                            //全半角チェック
                            string[] excludedChar = StringUtil.StrHalfFullString(value);
                            // Kind 5 reports every non-empty entry that StrHalfFullString returns,
                            // each as its own 3006 message carrying that entry. It does not
                            // continue, so the value still goes through the length and format
                            // stages after these messages.
                            foreach (string exc in excludedChar)
                            {
                                if (!String.IsNullOrEmpty(exc))
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file, Constant.Ecd3Error, mediaNo, "3006", new string[] { tag, exc });
                                    //終了フラグをfalseに
                                    flagContinue = false;
                                }
                            }
                        }
                        else if (errorType == 6)
                        {
                            //文字列一致チェック
                            //引数フォーマットが空でなく、且つ、チェック種類が完全一致の場合
                            if (!string.IsNullOrEmpty(format) && errorType == Constant.CKExact)
                            {
                                // This is reached only with errorType 6, and it also requires
                                // format to be non-empty and errorType to equal Constant.CKExact.
                                // The value must then equal format exactly under an ordinal
                                // comparison, and a mismatch reports 3007 with both strings. With
                                // an empty format, kind 6 checks nothing here. The format stage
                                // below is guarded by errorType != Constant.CKExact.
                                if (!value.Equals(format))
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3007",
                                        new string[] { tag, value, format });
                                    //終了フラグをfalseに
                                    flagContinue = false;

                                    continue;
                                }
                            }
                        }
                        else if (errorType == 7)
                        {
                            // Kind 7 passes the untrimmed value to CoordinateCheck, so surrounding
                            // spaces count toward its required length of 7 or 8 characters.
                            // CoordinateCheck's acceptance of empty input never applies here,
                            // because blanks were handled above.
                            if (!CoordinateCheck(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3008", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 8)
                        {
                            //半角数字チェック
                            if (!StringUtil.IsNumber(value))
                            {
                                // Kind 8 first requires IsNumber, reported as 3002 just like kind
                                // 1, and then IsDigit, reported as 3009. Each failure continues,
                                // so a value gets at most one of the two messages.
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3002", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                            else if (!StringUtil.IsDigit(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3009", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 9)
                        {
                            //半角数値単精度型チェック
                            if (!StringUtil.IsReal(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3010", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        //符合付き半角整数のみ
                        else if (errorType == 10)
                        {
                            //符号付き半角整数チェック
                            if (!StringUtil.IsSNum(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3011", new string[] { tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }


                        //最小文字数／最大文字数チェック
                        if (maxLen != 0)
                        {
                            //最大＝最小の確認
                            if (minLen == maxLen)
                            {
                                // The length stage runs only when maxLen is non-zero, and it
                                // measures the value in Shift_JIS bytes: ASCII and half-width
                                // katakana take one byte, double-byte characters take two. When
                                // minLen equals maxLen the count must match exactly, reported as
                                // 3012. Otherwise only the upper bound is enforced, as 3013, and
                                // minLen sets no lower limit. With minLen = maxLen = 4, "ABCD" and
                                // "あい" are both 4 bytes and pass, while "ABC" is 3 bytes and
                                // fails.
                                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(value) != maxLen)
                                {
                                    string maxLenstr = "";
                                    // For kinds 4, 5 and 6 the limit shown in the message is
                                    // maxLen / 2 under integer division, which is the number of
                                    // two-byte characters that fit. maxLen 20 is shown as 10, and
                                    // maxLen 21 is also shown as 10. Other kinds show maxLen
                                    // itself.
                                    if (errorType == 4 || errorType == 5 || errorType == 6)
                                    {
                                        maxLenstr = (maxLen / 2).ToString();
                                    }
                                    else
                                    {
                                        maxLenstr = maxLen.ToString();
                                    }

                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3012",
                                        new string[] { tag, maxLenstr });
                                    //終了フラグをfalseに
                                    flagContinue = false;

                                    continue;
                                }
                            }
                            else if (Encoding.GetEncoding("Shift_JIS").GetByteCount(value) > maxLen)
                            {
                                // This uses the same display rule as the exact-length case: maxLen
                                // / 2 for kinds 4, 5 and 6, and maxLen for all other kinds.
                                string maxLenstr = "";
                                if (errorType == 4 || errorType == 5 || errorType == 6)
                                {
                                    maxLenstr = (maxLen / 2).ToString();
                                }
                                else
                                {
                                    maxLenstr = maxLen.ToString();
                                }

                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3013",
                                    new string[] { tag, maxLenstr });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        //フォーマットチェック
                        if (!string.IsNullOrEmpty(format) && errorType != Constant.CKExact)
                        {
                            // The format stage runs only for values that passed the kind and
                            // length stages. format is a comma-separated list with one token per
                            // character. The token count must equal value.Length, counted in
                            // UTF-16 characters rather than Shift_JIS bytes, so "x1,x1,x1" needs a
                            // three-character value whatever its byte length.
                            string[] formatArray = format.Split(',');

                            // A count mismatch is reported as 3014 with msg as an extra argument
                            // when msg is non-empty, and as 3015 otherwise. It makes the result
                            // false, but unlike a token failure it leaves a pending kind 2
                            // alphanumeric notice in place.
                            if (formatArray.Length != value.Length)
                            {
                                //エラーメッセージ切換
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3014",
                                        new string[] { tag, value, msg });
                                }
                                else
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3015",
                                        new string[] { tag, value });
                                }
                                //終了フラグをfalseに
                                flagContinue = false;
                            }
                            else
                            {
                                //いったんここに入れておくが引数で渡されてきているのでそこから使う
                                int j = 0;
                                // Tokens are matched in order against the character at index j,
                                // and the loop stops at the first failing token, so at most one
                                // format message is reported per value. Trace with format
                                // "x1,x1,sA-" and value "12-": there are three tokens for three
                                // characters. '1' and '2' are tested with IsNumber, and '-' passes
                                // because it is listed after the 's'.
                                foreach (string s in formatArray)
                                {
                                    // Substring(j, 1) takes one UTF-16 unit, so a character
                                    // outside the Basic Multilingual Plane occupies two positions
                                    // and needs two tokens.
                                    string checkString = value.Substring(j, 1);
                                    bool formatResult = false;

                                    // "00" accepts any character in its position. Any token not
                                    // handled by this chain ends in an exception that the outer
                                    // catch logs and rethrows. That includes a lone "s", and an
                                    // empty token such as two adjacent commas produce, which fails
                                    // in the Substring of the "s" test. Such a format aborts the
                                    // whole call instead of producing a message.
                                    if ("00".Equals(s))
                                    {
                                        formatResult = true;
                                    }
                                    else if ("x0".Equals(s) || "xAlpha".Equals(s))
                                    {
                                        // Each token has a short spelling, x0 to x8, and a long
                                        // one; both spellings are handled identically. x0/xAlpha
                                        // tests its character with IsHalfAlphaLS.
                                        if (StringUtil.IsHalfAlphaLS(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x1".Equals(s) || "xNum".Equals(s))
                                    {
                                        if (StringUtil.IsNumber(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x2".Equals(s) || "xLHan".Equals(s))
                                    {
                                        if (StringUtil.IsHalfString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                        // x2/xLHan passes on IsHalfString, but it also flags the
                                        // deferred alphanumeric notice when IsHalfAlphaLNSign
                                        // rejects the character, even though the token itself
                                        // passed.
                                        if (!StringUtil.IsHalfAlphaLNSign(checkString))
                                        {
                                            isErrAlphanumeric = false;
                                        }
                                    }
                                    else if ("x3".Equals(s) || "xHan".Equals(s))
                                    {
                                        if (StringUtil.IsHalfString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x4".Equals(s) || "xZen".Equals(s))
                                    {
                                        if (StringUtil.IsFullString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x5".Equals(s) || "xReg".Equals(s))
                                    {
                                        // x5/xReg applies IsHalfFullString to the single
                                        // character, whereas kind 5 runs StrHalfFullString over
                                        // the whole value.
                                        if (StringUtil.IsHalfFullString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x6".Equals(s) || "xLAD".Equals(s))
                                    {
                                        if (StringUtil.IsHalfAlphaLDigits(checkString))
                                        {
                                            formatResult = true;
                                        }
                                        // x6/xLAD passes on IsHalfAlphaLDigits and flags the
                                        // alphanumeric notice when IsHalfAlphaDigits rejects the
                                        // character. x8/xAD uses the same pass test without the
                                        // notice.
                                        if (!StringUtil.IsHalfAlphaDigits(checkString))
                                        {
                                            isErrAlphanumeric = false;
                                        }
                                    }
                                    else if ("x7".Equals(s) || "xDigit".Equals(s))
                                    {
                                        if (StringUtil.IsDigit(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x8".Equals(s) || "xAD".Equals(s))
                                    {
                                        if (StringUtil.IsHalfAlphaLDigits(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("s".Equals(s.Substring(0, 1)) && s.Length >= 2)
                                    {
                                        //「s」の場合、そのあとに続いて記載された文字のうち一致するものがあればOK
                                        for (int i = 1; i < s.Length; i++)
                                        {
                                            // A token that starts with "s" and has at least two
                                            // characters lists the characters allowed after the
                                            // "s". The comparison is exact, so "sab" accepts 'a'
                                            // or 'b' but not 'A'. The loop does not break on a
                                            // match, and scanning the rest of the list cannot turn
                                            // the result false again.
                                            if (s.Substring(i, 1).Equals(checkString))
                                            {
                                                formatResult = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //ありえないエラー
                                        throw new Exception("不正フォーマットパラメータ：" + s);
                                    }

                                    //判断
                                    if (!formatResult)
                                    {
                                        //エラーメッセージ切換
                                        if (!string.IsNullOrEmpty(msg))
                                        {
                                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                                Constant.Ecd3Error, mediaNo, "3014",
                                                new string[] { tag, value, msg });
                                        }
                                        else
                                        {
                                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                                Constant.Ecd3Error, mediaNo, "3015",
                                                new string[] { tag, value });
                                        }
                                        //終了フラグをfalseに
                                        flagContinue = false;
                                        //InnerLoop先頭式に
                                        isErrAlphanumeric = true;

                                        // On the first failing token the message is 3014 with msg,
                                        // or 3015 without. The result becomes false, and
                                        // isErrAlphanumeric is forced back to true so no
                                        // alphanumeric notice follows the format error for this
                                        // value.
                                        break;
                                    }

                                    // j advances only after a token passes, so it always equals
                                    // the index of the token being read.
                                    j++;
                                }
                            }
                        }
                        // The notice 3016 is reported at most once per value, however many tokens
                        // flagged it. flagContinue is then restored to its value before this
                        // value, so the notice never makes the result false by itself. The restore
                        // also discards any false set earlier in this iteration that did not
                        // continue, such as kind 5 messages or a token-count mismatch.
                        if (!isErrAlphanumeric)
                        {
                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                Constant.Ecd3Error, mediaNo, "3016", new string[] { tag });
                            flagContinue = flagContinueBefore;
                        }
                    }
                }

                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");

                return flagContinue;
            }
            catch (Exception e)
            {
                // Any exception, for example from a null entry, a null kind or an unknown format
                // token, is logged with the arguments except format, msg and outFlg. It is then
                // rethrown with throw, which keeps the original stack trace.
                logger.Error("XMLの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                logger.Error("メディア番号：" + mediaNo);
                logger.Error("内容：" + file);
                logger.Error("タグ名：" + tag);
                if (arrayValue != null)
                {
                    foreach (string value in arrayValue)
                    {
                        logger.Error("チェック対象要素名：" + value);
                    }
                }
                logger.Error("空白有無：" + blankFlg);
                logger.Error("エラーチェック種別：" + kind);
                logger.Error("最小文字数：" + minLen);
                logger.Error("最大文字数：" + maxLen);
                throw;
            }
        }

        /// <summary>
        /// エレメント型：XMLの要素内容の文字書式・数のチェックを行う。
        /// </summary>
        /// <param name="aryZFile">図面ファイル名</param>
        /// <param name="mediaNo">メディア番号</param>
        /// <param name="file">内容</param>
        /// <param name="tag">タグ名</param>
        /// <param name="arrayValue">チェック対象要素名</param>
        /// <param name="blankFlg">空白有無</param>
        /// <param name="kind">エラーチェック種別</param>
        /// <param name="minLen">最小文字数</param>
        /// <param name="maxLen">最大文字数</param>
        /// <param name="format">フォーマット文字列</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="outFlg">出力フラグ</param>
        /// <returns>チェック処理結果</returns>
        public static bool ElementCheck(string[] aryZFile, int mediaNo, string file, string tag, string[] arrayValue,
            bool blankFlg, string kind, int minLen, int maxLen, string format = "", string msg = "", string outFlg = "")
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");
            // This works like the overload above, with three differences. The file name at the
            // same index in aryZFile is passed as the first argument of every message, and the
            // codes run from 3017 to 3031. Kinds 2 and 3 report an IsHalfString failure as 3019.
            try
            {
                //引数チェック
                if (aryZFile == null||arrayValue == null)
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");
                    // If either array is null, the method returns false without reporting a
                    // message.
                    return false;
                }
                //エラーの種類
                int errorType;
                //エラーチェック種別を数値に変換
                checkKindMap.TryGetValue(kind, out errorType);
                bool flagContinue = true;
                bool isErrAlphanumeric = true;
                // count starts at -1 and is incremented first in each iteration, before any
                // continue, so it always equals the index of value in arrayValue. aryZFile must
                // have an entry at that index whenever a message is reported for the value;
                // otherwise IndexOutOfRangeException is thrown, then logged and rethrown.
                int count = -1;

                if (string.IsNullOrEmpty(outFlg) || outFlg.Length != 4)
                {
                    outFlg = "eeee";
                }

                //ファイル単位にチェック
                foreach (string value in arrayValue)
                {
                    isErrAlphanumeric = true;
                    bool flagContinueBefore = flagContinue;
                    count++;
                    //空ならば空白有無によって処理が別れる。
                    if (string.IsNullOrEmpty(value.Trim()))
                    {
                        //空白チェックがtrueならば何もしない。
                        if (!blankFlg)
                        {
                            // Blank handling matches the first overload and is reported here as
                            // 3017, with the file name before the tag.
                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                Constant.Ecd3Error, mediaNo, "3017",
                                new string[] { aryZFile[count], tag });

                            //終了フラグをfalseに
                            flagContinue = false;
                        }
                    }
                    else
                    {
                        if (errorType == 1)
                        {
                            //半角数字チェック
                            if (!StringUtil.IsNumber(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3018",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 2)
                        {
                            //半角系（半角カナを含まない）
                            if (!StringUtil.IsHalfString(value))
                            {
                                // An IsHalfString failure is 3019 for both kinds 2 and 3. Kind 2
                                // still defers an alphanumeric notice, which is reported as 3031
                                // at the end of the iteration.
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3019",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                            else if (!StringUtil.IsHalfAlphaLNSign(value))
                            {
                                isErrAlphanumeric = false;
                                flagContinue = false;
                            }

                        }
                        else if (errorType == 3)
                        {
                            //半角系（半角カナを含む）
                            if (!StringUtil.IsHalfString(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3019",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }

                        }
                        else if (errorType == 4)
                        {
                            //全角（2BにNullも含む）文字列
                            if (!StringUtil.IsFullString(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3020",
                                    new string[] { aryZFile[count], tag });
                                flagContinue = false;

                                continue;
                            }

                        }
                        else if (errorType == 5)
                        {
                            //全半角チェック
                            string[] excludedChar = StringUtil.StrHalfFullString(value);
                            foreach (string exc in excludedChar)
                            {
                                if (!String.IsNullOrEmpty(exc))
                                {
                                    // Every non-empty entry from StrHalfFullString gets its own
                                    // 3021 message carrying the file name, tag and entry. The
                                    // value then continues to the length and format stages.
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3021", new string[] { aryZFile[count], tag, exc });
                                    //終了フラグをfalseに
                                    flagContinue = false;
                                }
                            }
                        }
                        else if (errorType == 6)
                        {
                            //文字列一致チェック
                            //引数フォーマットが空でなく、且つ、チェック種類が完全一致の場合
                            if (!string.IsNullOrEmpty(format) && errorType == Constant.CKExact)
                            {
                                // This uses the same guard as the first overload: format must be
                                // non-empty and errorType must equal Constant.CKExact. A mismatch
                                // reports 3022 with the file name, the value and the expected
                                // text.
                                if (!value.Equals(format))
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3022",
                                        new string[] { aryZFile[count], tag, value, format });
                                    //終了フラグをfalseに
                                    flagContinue = false;

                                    continue;
                                }
                            }
                        }
                        else if (errorType == 7)
                        {
                            if (!CoordinateCheck(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3023",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 8)
                        {
                            //半角数字チェック
                            if (!StringUtil.IsNumber(value))
                            {
                                // Kind 8 reuses 3018, the code of kind 1, for an IsNumber failure.
                                // It reports 3024 only for a value that passes IsNumber but fails
                                // IsDigit.
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3018",
                                     new string[] { aryZFile[count], tag });

                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                            else if (!StringUtil.IsDigit(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3024",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 9)
                        {
                            //半角数値単精度型チェック
                            if (!StringUtil.IsReal(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3025",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        else if (errorType == 10)
                        {
                            //符号付き半角整数チェック
                            if (!StringUtil.IsSNum(value))
                            {
                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3026",
                                    new string[] { aryZFile[count], tag });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }

                        //最小文字数／最大文字数チェック
                        if (maxLen != 0)
                        {
                            //最大＝最小の確認
                            if (minLen == maxLen)
                            {
                                // The byte-length stage mirrors the first overload. It counts
                                // Shift_JIS bytes, requires an exact match (3027) when minLen
                                // equals maxLen, and otherwise enforces only the upper bound
                                // (3028). It is skipped when maxLen is 0, and the displayed limit
                                // is halved for kinds 4, 5 and 6.
                                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(value) != maxLen)
                                {
                                    string maxLenstr = "";
                                    if (errorType == 4 || errorType == 5 || errorType == 6)
                                    {
                                        maxLenstr = (maxLen / 2).ToString();
                                    }
                                    else
                                    {
                                        maxLenstr = maxLen.ToString();
                                    }

                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3027",
                                        new string[] { aryZFile[count], tag, maxLenstr });
                                    //終了フラグをfalseに
                                    flagContinue = false;

                                    continue;
                                }
                            }
                            else if (Encoding.GetEncoding("Shift_JIS").GetByteCount(value) > maxLen)
                            {
                                string maxLenstr = "";
                                if (errorType == 4 || errorType == 5 || errorType == 6)
                                {
                                    maxLenstr = (maxLen / 2).ToString();
                                }
                                else
                                {
                                    maxLenstr = maxLen.ToString();
                                }

                                ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                    Constant.Ecd3Error, mediaNo, "3028",
                                    new string[] { aryZFile[count], tag, maxLenstr });
                                //終了フラグをfalseに
                                flagContinue = false;

                                continue;
                            }
                        }
                        //フォーマットチェック
                        if (!string.IsNullOrEmpty(format) && errorType != Constant.CKExact)
                        {
                            string[] formatArray = format.Split(',');

                            // Both a token-count mismatch and a failing token use 3029 when msg is
                            // non-empty and 3030 otherwise, with the file name placed before the
                            // tag and value.
                            if (formatArray.Length != value.Length)
                            {
                                //エラーメッセージ切換
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3029",
                                        new string[] { aryZFile[count], tag, value, msg });
                                }
                                else
                                {
                                    ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                        Constant.Ecd3Error, mediaNo, "3030",
                                        new string[] { aryZFile[count], tag, value });
                                }
                                //終了フラグをfalseに
                                flagContinue = false;
                            }
                            else
                            {
                                //いったんここに入れておくが引数で渡されてきているのでそこから使う
                                int j = 0;
                                // The token loop is the same as in the first overload. That covers
                                // the aliases, the "s" lists, the exception for unknown or empty
                                // tokens, the early break, and the alphanumeric flags set by
                                // x2/xLHan and x6/xLAD.
                                foreach (string s in formatArray)
                                {
                                    string checkString = value.Substring(j, 1);
                                    bool formatResult = false;

                                    if ("00".Equals(s))
                                    {
                                        formatResult = true;
                                    }
                                    else if ("x0".Equals(s) || "xAlpha".Equals(s))
                                    {
                                        if (StringUtil.IsHalfAlphaLS(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x1".Equals(s) || "xNum".Equals(s))
                                    {
                                        if (StringUtil.IsNumber(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x2".Equals(s) || "xLHan".Equals(s))
                                    {
                                        if (StringUtil.IsHalfString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                        if (!StringUtil.IsHalfAlphaLNSign(checkString))
                                        {
                                            isErrAlphanumeric = false;
                                        }
                                    }
                                    else if ("x3".Equals(s) || "xHan".Equals(s))
                                    {
                                        if (StringUtil.IsHalfString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x4".Equals(s) || "xZen".Equals(s))
                                    {
                                        if (StringUtil.IsFullString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x5".Equals(s) || "xReg".Equals(s))
                                    {
                                        if (StringUtil.IsHalfFullString(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x6".Equals(s) || "xLAD".Equals(s))
                                    {
                                        if (StringUtil.IsHalfAlphaLDigits(checkString))
                                        {
                                            formatResult = true;
                                        }
                                        if (!StringUtil.IsHalfAlphaDigits(checkString))
                                        {
                                            isErrAlphanumeric = false;
                                        }
                                    }
                                    else if ("x7".Equals(s) || "xDigit".Equals(s))
                                    {
                                        if (StringUtil.IsDigit(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("x8".Equals(s) || "xAD".Equals(s))
                                    {
                                        if (StringUtil.IsHalfAlphaLDigits(checkString))
                                        {
                                            formatResult = true;
                                        }
                                    }
                                    else if ("s".Equals(s.Substring(0, 1)) && s.Length >= 2)
                                    {
                                        //「s」の場合、そのあとに続いて記載された文字のうち一致するものがあればOK
                                        for (int i = 1; i < s.Length; i++)
                                        {
                                            if (s.Substring(i, 1).Equals(checkString))
                                            {
                                                formatResult = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //ありえないエラー
                                        throw new Exception("不正フォーマットパラメータ：" + s);
                                    }

                                    //判断
                                    if (!formatResult)
                                    {
                                        //エラーメッセージ切換
                                        if (!string.IsNullOrEmpty(msg))
                                        {
                                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                                Constant.Ecd3Error, mediaNo, "3029",
                                                new string[] { aryZFile[count], tag, value, msg });
                                        }
                                        else
                                        {
                                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                                Constant.Ecd3Error, mediaNo, "3030",
                                                new string[] { aryZFile[count], tag, value });
                                        }
                                        //終了フラグをfalseに
                                        flagContinue = false;
                                        //InnerLoop先頭式に
                                        isErrAlphanumeric = true;

                                        break;
                                    }

                                    j++;
                                }
                            }
                        }
                        // The alphanumeric notice is 3031 here, and it restores flagContinue from
                        // flagContinueBefore in the same way 3016 does in the first overload.
                        if (!isErrAlphanumeric)
                        {
                            ComUtil.OutPutErrXmlProperty(Constant.SearchKindFile, file,
                                Constant.Ecd3Error, mediaNo, "3031",
                                new string[] { aryZFile[count], tag });

                            flagContinue = flagContinueBefore;
                        }
                    }
                }

                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");

                return flagContinue;
            }
            catch (Exception e)
            {
                // Every file name and every value is logged before the remaining arguments, and
                // then the original exception is rethrown.
                logger.Error("XMLの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                if (aryZFile != null)
                {
                    foreach (string zFile in aryZFile)
                    {
                        logger.Error("図面ファイル名：" + zFile);
                    }
                }

                logger.Error("メディア番号：" + mediaNo);
                logger.Error("内容：" + file);
                logger.Error("タグ名：" + tag);
                if (arrayValue != null)
                {
                    foreach (string value in arrayValue)
                    {
                        logger.Error("チェック対象要素名：" + value);
                    }
                }
                logger.Error("空白有無：" + blankFlg);
                logger.Error("エラーチェック種別：" + kind);
                logger.Error("最小文字数：" + minLen);
                logger.Error("最大文字数：" + maxLen);

                throw;
            }
        }

        /// <summary>
        /// ドキュメント型：XMLの要素内容の文字書式・数のチェックを行う。拡張版
        /// </summary>
        /// <param name="vntDoc">XDocumentオブジェクト</param>
        /// <param name="mediaNo">メディア番号</param>
        /// <param name="file">内容</param>
        /// <param name="tag">タグ名</param>
        /// <param name="blankFlg">空白有無</param>
        /// <param name="kind">エラーチェック種別</param>
        /// <param name="minLen">最小文字数</param>
        /// <param name="maxLen">最大文字数</param>
        /// <param name="format">フォーマット文字列</param>
        /// <returns>チェック処理結果</returns>
        public static bool ItemCheck(XDocument vntDoc, int mediaNo, string file, string tag,
            bool blankFlg, string kind, int minLen, int maxLen, string format = "", string msg = "", string outFlg = "")
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");

            // Collects the text of every element named by the last segment of tag and runs the
            // first ElementCheck overload on that list, passing the other arguments unchanged. It
            // returns that result, and all message reporting happens inside ElementCheck.
            try
            {
                //引数チェック
                if (vntDoc == null || tag == null)
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");

                    // A null document or tag returns false without reporting anything.
                    return false;
                }
                //親要素がタグに指定されていた場合は、親要素を取り除く。
                int num = tag.LastIndexOf("/");
                // Only the part after the last '/' is kept, so "Parent/Child" searches for Child
                // anywhere below the root, whatever its parent. The shortened name is also the one
                // ElementCheck puts in its messages. A tag ending in '/' becomes empty, and
                // converting an empty string to XName throws.
                if (num >= 0)
                {
                    tag = tag.Substring(tag.LastIndexOf("/") + 1);
                }
                //チェック対象
                List<string> arrayValue = new List<string>();
                // Root.Descendants does not include the root element itself. The string converts
                // to an XName with no namespace, so elements in a namespace are not matched. Value
                // is the concatenated text of the element and all of its descendants. A document
                // without a root leaves Root null, and this line then throws.
                var values = (from x in vntDoc.Root.Descendants(tag) select x.Value);
                // A tag that matches nothing is treated as one blank value, so a missing element
                // gets the same blank handling as an empty one: 3001 when blankFlg is false, and a
                // pass when it is true.
                if (values.Any())
                {
                    // The query is lazy, so this foreach runs the search again after Any. The
                    // values come back in document order.
                    foreach (string elm in values)
                    {
                        arrayValue.Add(elm);
                    }
                }
                else
                {
                    //タグが無い場合はブランクなのでブランク分の配列を渡す。
                    arrayValue.Add("");
                }

                bool rtResult = ElementCheck(mediaNo, file, tag, arrayValue.ToArray(), blankFlg,
                    kind, minLen, maxLen, format, msg, outFlg);

                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");

                return rtResult;
            }
            catch (Exception e)
            {

                // If the stripping above has already run, the tag logged here is the shortened
                // one. format, msg and outFlg are not logged.
                logger.Error("拡張版 XMLの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                logger.Error("メディア番号：" + mediaNo);
                logger.Error("内容：" + file);
                logger.Error("タグ名：" + tag);
                logger.Error("空白有無：" + blankFlg);
                logger.Error("文字種別：" + kind);
                logger.Error("最小文字数：" + minLen);
                logger.Error("最大文字数：" + maxLen);
                throw;
            }
        }

        /// <summary>
        /// ドキュメント型：XMLの要素内容の文字書式・数のチェックを行う。拡張版
        /// </summary>
        /// <param name="xElement">XContainer</param>
        /// <param name="mediaNo">メディア番号</param>
        /// <param name="file">内容</param>
        /// <param name="tag">タグ名</param>
        /// <param name="blankFlg">空白有無</param>
        /// <param name="kind">エラーチェック種別</param>
        /// <param name="minLen">最小文字数</param>
        /// <param name="maxLen">最大文字数</param>
        /// <param name="format">フォーマット文字列</param>
        /// <returns>チェック処理結果</returns>
        public static bool ItemCheck(XContainer xElement, int mediaNo, string file, string tag,
            bool blankFlg, string kind, int minLen, int maxLen, string format = "", string msg = "", string outFlg = "")
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");

            // Same as the XDocument overload, except that the search starts at xElement itself
            // through XContainer.Descendants. Given an XElement, it searches only that element's
            // descendants, not the element itself. Given an XDocument through a variable typed
            // XContainer, it searches from the document node, so the root element can match too. A
            // variable typed XDocument selects the overload above.
            try
            {
                //引数チェック
                if (xElement == null || tag == null)
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");

                    return false;
                }
                //親要素がタグに指定されていた場合は、親要素を取り除く。
                int num = tag.LastIndexOf("/");
                // Parent path segments are stripped exactly as in the XDocument overload, and the
                // shortened tag is what appears in messages.
                if (num >= 0)
                {
                    tag = tag.Substring(tag.LastIndexOf("/") + 1);
                }
                //チェック対象
                List<string> arrayValue = new List<string>();
                var values = (from x in xElement.Descendants(tag) select x.Value);
                // When nothing matches, ElementCheck again receives a single blank value and
                // applies its blankFlg rule.
                if (values.Any())
                {
                    foreach (string elm in values)
                    {
                        arrayValue.Add(elm);
                    }
                }
                else
                {
                    //タグが無い場合はブランクなのでブランク分の配列を渡す。
                    arrayValue.Add("");
                }

                bool rtResult = ElementCheck(mediaNo, file, tag, arrayValue.ToArray(), blankFlg,
                    kind, minLen, maxLen, format, msg, outFlg);

                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");

                return rtResult;
            }
            catch (Exception e)
            {

                logger.Error("拡張版 XMLの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                logger.Error("メディア番号：" + mediaNo);
                logger.Error("内容：" + file);
                logger.Error("タグ名：" + tag);
                logger.Error("空白有無：" + blankFlg);
                logger.Error("文字種別：" + kind);
                logger.Error("最小文字数：" + minLen);
                logger.Error("最大文字数：" + maxLen);
                throw;
            }
        }

        /// <summary>支線座標用チェックメソッド</summary>
        /// <param name="value">対象文字列</param>
        /// <returns>チェック結果</returns>
        public static bool CoordinateCheck(string value)
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");

            // Accepts three forms: a seven-character string, an eight-character string made of '-'
            // followed by seven characters, or exactly "99999999". In the first two forms the
            // seven characters must pass IsHalfNumber. Traces: "1234567" goes to IsHalfNumber
            // unchanged; "-1234567" is cut to "1234567" first; "12345678" fails because eight
            // characters need a leading minus; "123456" fails on length.
            try
            {
                //空白は処理上このチェックで問題なしとする。
                if (String.IsNullOrEmpty(value))
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");

                    // Null and empty return true. Within ElementCheck this branch is never
                    // reached, because blank values are handled before the kind checks.
                    return true;
                }

                //8桁／7桁以外はエラー
                if (value.Length == 8 || value.Length == 7)
                {
                    // An eight-character value passes outright only as "99999999". With a leading
                    // '-', the sign is removed and the remaining seven characters go on to the
                    // numeric test; any other first character fails.
                    if (value.Length == 8)
                    {
                        if ("99999999".Equals(value))
                        {
                            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                            logger.Info("END");

                            return true;
                        }
                        else if ("-".Equals(value.Substring(0, 1)))
                        {
                            value = value.Substring(1, value.Length - 1);
                        }
                        else
                        {
                            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                            logger.Info("END");

                            return false;
                        }
                    }

                    //数値かどうかの判断
                    if (!StringUtil.IsHalfNumber(value))
                    {
                        //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                        logger.Info("END");

                        // A seven-character value keeps any sign it has, so "-123456" is passed to
                        // IsHalfNumber with its minus sign still in place.
                        return false;
                    }
                }
                else
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");

                    return false;
                }

                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");

                return true;
            }
            catch (Exception e)
            {
                // The value logged here is the one after any leading minus sign was removed.
                logger.Error("緯度経度チェックでエラーが発生しました。", e);
                logger.Error("チェック対象文字列：" + value);

                throw;
            }
        }

        /// <summary>
        /// 図面ファイル命名チェック
        /// </summary>
        /// <param name="fileName">図面ファイル</param>
        /// <param name="minLen">最小文字数</param>
        /// <param name="maxLen">最大文字数</param>
        /// <param name="format">フォーマット文字列</param>
        /// <returns>チェック結果</returns>
        /// 図面ファイル命名チェックを行う。
        public static bool NamingCheck(string fileName, int minLen, int maxLen, string format)
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
           logger.Info("START");
            // Checks a file name against a length rule and the same comma-separated format tokens
            // as ElementCheck, and reports no messages. It returns false at the first length or
            // token-count mismatch; otherwise it examines every character before returning. Length
            // is counted in UTF-16 characters here, not Shift_JIS bytes.
            try
            {
                // Null or empty names fail before any length or format test.
                if (string.IsNullOrEmpty(fileName))
                {
                    //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                    logger.Info("END");
                    return false;
                }

                bool checkFlg = true;
                int len = fileName.Length;
                // Equal minLen and maxLen demand exactly that length; otherwise only the upper
                // bound applies and minLen sets no lower limit. With minLen 8 and maxLen 12, a
                // 5-character name passes this step and is then judged by the format.
                if (maxLen == minLen)
                {
                    if (len != maxLen)
                    {
                        checkFlg = false;
                        return checkFlg;
                    }
                }
                else if (len > maxLen)
                {
                    checkFlg = false;
                    return checkFlg;
                }

                //フォーマット指定有りの場合
                string[] formatArray = { "" };
                // With no format, formatArray holds a single empty token, so any name of more than
                // one character fails the count test below.
                if (!string.IsNullOrEmpty(format))
                {
                    formatArray = format.Split(',');
                }

                // Because the token count must equal the name length, the format fixes the length
                // exactly: "x0,x0,x1" accepts only three-character names, whatever maxLen allows.
                if (formatArray.Length != len)
                {
                    checkFlg = false;
                    return checkFlg;
                }

                int j = 0;
                foreach (string s in formatArray)
                {
                    // formatFlg is used only by the "s" branch, and it is reset for every token.
                    bool formatFlg = false;
                    string checkString = fileName.Substring(j, 1);
                    // j is advanced before the token is examined, so the continue for "00" does
                    // not leave the index behind. Each token therefore reads the character at its
                    // own position.
                    j++;

                    // Unlike ElementCheck, every token is examined even after a failure, and
                    // checkFlg only ever moves from true to false. A token that matches no branch,
                    // a lone "s" included, imposes no check here instead of throwing. An empty
                    // token still throws from Substring(0, 1) in the "s" test, and the catch logs
                    // and rethrows.
                    if ("00".Equals(s))
                    {
                        continue;
                    }
                    else if ("x0".Equals(s) || "xAlpha".Equals(s))
                    {
                        if (!StringUtil.IsHalfAlphaLS(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x1".Equals(s) || "xNum".Equals(s))
                    {
                        if (!StringUtil.IsNumber(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x2".Equals(s) || "xLHan".Equals(s))
                    {
                        if (!StringUtil.IsHalfString(checkString))
                        {
                            checkFlg = false;
                        }
                        // Here x2/xLHan requires both IsHalfString and IsHalfAlphaLNSign, so what
                        // is only a notice in ElementCheck fails the name.
                        if (!StringUtil.IsHalfAlphaLNSign(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x3".Equals(s) || "xHan".Equals(s))
                    {
                        if (!StringUtil.IsHalfString(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x4".Equals(s) || "xZen".Equals(s))
                    {
                        if (!StringUtil.IsFullString(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x5".Equals(s) || "xReg".Equals(s))
                    {
                        if (!StringUtil.IsHalfFullString(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x6".Equals(s) || "xLAD".Equals(s))
                    {
                        // Here x6/xLAD uses only IsHalfAlphaLDigits, with no separate alphanumeric
                        // test, which makes it behave the same as x8/xAD.
                        if (!StringUtil.IsHalfAlphaLDigits(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x7".Equals(s) || "xDigit".Equals(s))
                    {
                        if (!StringUtil.IsDigit(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("x8".Equals(s) || "xAD".Equals(s))
                    {
                        if (!StringUtil.IsHalfAlphaLDigits(checkString))
                        {
                            checkFlg = false;
                        }
                    }
                    else if ("s".Equals(s.Substring(0, 1)) && s.Length >= 2)
                    {
                        //「s」の場合、そのあとに続いて記載された文字のうち一致するものがあればOK
                        for (int i = 1; i < s.Length; i++)
                        {
                            // The inner loop stops at the first listed character that matches, so
                            // formatFlg ends true only on a match. "s-_" accepts '-' or '_' in
                            // that position.
                            formatFlg = false;
                            if (s.Substring(i, 1).Equals(checkString))
                            {
                                formatFlg = true;
                                break;
                            }
                        }

                        if (!formatFlg)
                        {
                            checkFlg = false;
                        }
                    }
                }
                //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
                logger.Info("END");
                // Returns true when the length rule held, the token count matched, and no token
                // rejected its character.
                return checkFlg;
            }
            catch (Exception e)
            {
                // The logged arguments are the file name, both lengths and the format string; the
                // exception is then rethrown with throw.
                logger.Error("XMLの要素内容の文字書式・数のチェックでエラーが発生しました。", e);
                logger.Error("ファイル名：" + fileName);
                logger.Error("最小文字数：" + minLen);
                logger.Error("最大文字数：" + maxLen);
                logger.Error("フォーマット文字列：" + format);
                throw;
            }
        }

        /// <summary>
        /// ファイル名称記録処理
        /// </summary>
        /// <param name="medNo">メディア番号</param>
        /// <param name="folder">フォルダ名</param>
        /// <param name="file">ファイル名</param>
        public static void RecordFileName(int medNo, string folder, string file)
        {
            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("START");

            // Appends one HozonFileProperty holding the medium number, folder and file name to the
            // static list BaseProperty.hozonFilePropertyList. Files whose upper-cased extension
            // equals Constant.ExtensionXsl are skipped. Nothing is checked before adding, so
            // recording the same file twice gives two entries.
            try
            {
                //エクセルファイルの場合は終了
                if (Constant.ExtensionXsl.Equals(Path.GetExtension(file).ToUpper(CultureInfo.CurrentCulture)))
                {
                    // Path.GetExtension keeps the leading dot and returns an empty string when
                    // there is no extension. For a null file it returns null, and ToUpper then
                    // throws; the catch logs that and rethrows. Upper-casing uses the current
                    // culture. This early return also skips the END log line.
                    return;
                }

                HozonFileProperty hozonFile = new HozonFileProperty();
                hozonFile.MedNo = medNo;
                hozonFile.Folder = folder;
                hozonFile.FileName = file;

                // The list is a static field, so every call adds to the same collection and
                // entries stay in call order.
                BaseProperty.hozonFilePropertyList.Add(hozonFile);
            }
            catch (Exception e)
            {
                // Logs the medium number, folder and file name, then rethrows the original
                // exception.
                logger.Error("ファイル名称記録処理でエラーが発生しました。", e);
                logger.Error("メディア番号：" + medNo);
                logger.Error("フォルダ名：" + folder);
                logger.Error("ファイル名：" + file);
                throw;
            }

            //「ファイル名：」メソッドの入口と出口で「START」「END」の情報出力
            logger.Info("END");
        }
    }
}
