/*
 * Builds a registration XML file from form values. A style file is copied over the destination,
 * and an empty insidedata element pair is appended to the copy. The file is then reloaded with
 * LINQ to XML, the values are added under its root as fixed sections in a fixed order, and the
 * document is saved back to the same path. itemDataMap supplies element text by tag name, and
 * itemDisplayedMap decides how many numbered entries each repeated group gets; each group stops at
 * its first entry flagged false. Any failure after the null check is logged together with both
 * maps and rethrown to the caller.
 */
using Nouhin.Src.Common.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// 資料登録画面のXMLデータに関する処理を記述するモデルクラスです。
    /// </summary>
    public class TourokuXmlModel
    {
        /// <summary>
        /// Shared by every call of this instance and obtained from the logger named by
        /// Constant.DebugLog; each XmlOutput call logs START, and logs END only when it finishes
        /// without an exception.
        /// </summary>
        internal log4net.ILog logger = log4net.LogManager.GetLogger(Constant.DebugLog);

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TourokuXmlModel()
        {
        }

        /// <summary>
        /// XMLを出力します。
        /// </summary>
        /// <param name="xmlPath">保存先XMLファイルパス(フルパス)</param>
        /// <param name="itemDataMap">項目値マップ(key: tag名, value: 値)</param>
        /// <param name="itemDisplayedMap">表示フラグマップ(key: tag名, value: 表示フラグ（true:XML出力対象、false:XML出力対象外）)</param>
        public void XmlOutput(string xmlPath, IDictionary<string, string> itemDataMap, IDictionary<string, bool> itemDisplayedMap)
        {
            this.logger.Info("START");

            try
            {
                // When either map is null the call ends quietly after an error log: no file is
                // touched, nothing is thrown and END is not logged.
                if (itemDataMap == null || itemDisplayedMap == null)
                {
                    this.logger.Error("引数（itemDataMapまたはitemDisplayedMap）がnullのため、処理が行えませんでした。");
                    return;
                }

                // スタイルファイルと保存先の読み取り専用属性を外し、
                // スタイルファイルを保存先にコピー
                string sourcePath = Environment.CurrentDirectory + Constant.TourokuStyleFilePath;
                // The read-only flag is cleared on the style file itself as well as on the target.
                // When the style file is missing this step is skipped and the File.Copy below
                // throws FileNotFoundException, which the catch logs and rethrows.
                if (File.Exists(sourcePath))
                {
                    FileAttributes attribute = File.GetAttributes(sourcePath);
                    // Only the ReadOnly bit is removed; every other attribute is written back
                    // unchanged.
                    attribute &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(sourcePath, attribute);
                }

                // Clearing read-only on an existing destination lets File.Copy overwrite it, since
                // overwriting a read-only target fails.
                if (File.Exists(xmlPath))
                {
                    FileAttributes attribute = File.GetAttributes(xmlPath);
                    attribute &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(xmlPath, attribute);
                }

                // From here on the destination holds the style content even if a later step fails,
                // because the built document is saved only at the very end.
                File.Copy(sourcePath, xmlPath, true);

                // <insidedata>タグと</insidedata>タグの間にデータが格納されるのでデータ挿入位置を作成
                using (StreamWriter sw = new StreamWriter(xmlPath, true, Encoding.GetEncoding(Constant.CharacterCodeShiftJis)))
                {
                    // These lines are appended after the copied content in the encoding named by
                    // Constant.CharacterCodeShiftJis, which has to agree with the style file's own
                    // encoding for Load to read the whole file. Load accepts only one top-level
                    // element, so the style file must not already contain one; the appended pair
                    // then becomes the root that every section below is added to.
                    sw.WriteLine("<insidedata>");
                    sw.WriteLine("</insidedata>");
                }

                // XMLデータのロードとデータを挿入する場所を指定
                XDocument xdoc = XDocument.Load(xmlPath);

                // 管理情報タブ内<登録番号>タグを追加
                xdoc.Root.Add(
                    new XElement("登録番号",
                        new XElement("登録番号_登録年", itemDataMap["登録番号_登録年"]),
                        new XElement("登録番号_登録順", itemDataMap["登録番号_登録順"]),
                        new XElement("登録番号_補助番号", itemDataMap["登録番号_補助番号"])
                        )
                    );

                // 管理情報タブ内<登録資料形態>タグを追加
                XElement xElementForms = new XElement("登録資料形態", new XElement("登録形態数", itemDataMap["登録形態数"]));
                // Writes at most four form/quantity pairs, numbered 1 to 4 without padding. For
                // example, with 形態1 and 形態2 true and 形態3 false, only pairs 1 and 2 are written and
                // 形態4 is never read. A key missing from either map throws KeyNotFoundException,
                // which ends the whole call through the catch.
                for (int i = 1; i < 5; i++)
                {
                    if (itemDisplayedMap["形態" + i.ToString()])
                    {
                        xElementForms.Add(new XElement("形態" + i.ToString(), itemDataMap["形態" + i.ToString()]));
                        xElementForms.Add(new XElement("数量" + i.ToString(), itemDataMap["数量" + i.ToString()]));
                    }
                    else
                    {
                        // Stops the loop rather than skipping the entry, so a true flag after a
                        // false one is ignored.
                        break;
                    }
                }

                // The section is added even when no pair was written, leaving only the 登録形態数
                // element inside it.
                xdoc.Root.Add(xElementForms);

                // 管理情報タブ内<基本情報>タグを追加
                xdoc.Root.Add(
                    new XElement("基本情報",
                       new XElement("資料名", itemDataMap["資料名"]),
                       new XElement("契約番号", itemDataMap["契約番号"]),
                       new XElement("TECRIS登録番号", itemDataMap["TECRIS登録番号"]),
                       new XElement("CORINS登録番号", itemDataMap["CORINS登録番号"]),
                       new XElement("発生年", itemDataMap["発生年"]),
                       new XElement("発生月", itemDataMap["発生月"]),
                       new XElement("依頼区分", itemDataMap["依頼区分"]),
                       new XElement("資料発生組織",
                            new XElement("発生組織コード_本社支社等", itemDataMap["発生組織コード_本社支社等"]),
                            new XElement("発生組織名_本社支社等", itemDataMap["発生組織名_本社支社等"]),
                            new XElement("発生組織コード_本社支社等課", itemDataMap["発生組織コード_本社支社等課"]),
                            new XElement("発生組織名_本社支社等課", itemDataMap["発生組織名_本社支社等課"]),
                            new XElement("発生組織コード_事務所", itemDataMap["発生組織コード_事務所"]),
                            new XElement("発生組織名_事務所", itemDataMap["発生組織名_事務所"])
                           ),
                       new XElement("資料登録組織",
                            new XElement("登録組織コード_本社支社等", itemDataMap["登録組織コード_本社支社等"]),
                            new XElement("登録組織名_本社支社等", itemDataMap["登録組織名_本社支社等"]),
                            new XElement("登録組織コード_本社支社等課", itemDataMap["登録組織コード_本社支社等課"]),
                            new XElement("登録組織名_本社支社等課", itemDataMap["登録組織名_本社支社等課"]),
                            new XElement("登録組織コード_事務所", itemDataMap["登録組織コード_事務所"]),
                            new XElement("登録組織名_事務所", itemDataMap["登録組織名_事務所"])
                           ),
                       new XElement("資料作成組織",
                            new XElement("作成機関区分", itemDataMap["作成機関区分"]),
                            new XElement("請負業者等名", itemDataMap["請負業者等名"])
                           ),
                       new XElement("取扱区分", itemDataMap["取扱区分"]),
                       new XElement("社外秘理由", itemDataMap["社外秘理由"])
                       )
                    );

                // 管理情報タブ内<道路詳細区分>タグを追加
                XElement xElementRouteInformations = new XElement("道路詳細区分", new XElement("対象道路数", itemDataMap["対象道路数"]));
                // Handles up to twenty routes with a two-digit suffix, so keys read like
                // 対象道路コード-07. As with the forms, the first route flagged false ends the loop, and
                // 対象道路数 is written whether or not any route follows.
                for (int i = 1; i < 21; i++)
                {
                    string routeIndex = "01";
                    // Pads single digits with a leading zero so the suffix is always two
                    // characters: i = 7 gives "07", while i = 12 stays "12".
                    if (i < 10)
                    {
                        routeIndex = "0" + i.ToString();
                    }
                    else
                    {
                        routeIndex = i.ToString();
                    }

                    // Every key of a displayed route is read with the indexer, so all of that
                    // route's location keys and structure counts must be present in itemDataMap.
                    if (itemDisplayedMap["道路情報" + routeIndex])
                    {
                        // 道路情報NN>構造物タグ追加
                        XElement xElementStructures = new XElement("構造物-" + routeIndex);

                        // 道路の1番目項目～4番目項目作成
                        List<string> structuresTagNames = new List<string>() { "トンネル", "橋梁", "オーバーブリッジ", "カルバートボックス" };

                        // For each of the four structure kinds the count element is always
                        // written, followed by up to ten code/name pairs.
                        foreach (string tagName in structuresTagNames)
                        {
                            xElementStructures.Add(new XElement(tagName + "数-" + routeIndex, itemDataMap[tagName + "数-" + routeIndex]));

                            // 各1番目項目～4番目項目の5番目項目～14番目項目作成
                            for (int j = 1; j < 11; j++)
                            {
                                string itemIndex = "01";
                                if (j < 10)
                                {
                                    itemIndex = "0" + j.ToString();
                                }
                                else
                                {
                                    itemIndex = j.ToString();
                                }

                                // Keys join kind, route and item index; for example, 橋梁コード-03-10
                                // is the tenth bridge entry on route 03. The break below leaves
                                // only this kind's item loop, so the next structure kind is still
                                // processed.
                                if (itemDisplayedMap[tagName + "コード-" + routeIndex + "-" + itemIndex])
                                {
                                    xElementStructures.Add(
                                        new XElement(tagName + "コード-" + routeIndex + "-" + itemIndex, itemDataMap[tagName + "コード-" + routeIndex + "-" + itemIndex]),
                                        new XElement(tagName + "名-" + routeIndex + "-" + itemIndex, itemDataMap[tagName + "名-" + routeIndex + "-" + itemIndex])
                                        );
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                        // The structures element built above is placed last inside the route
                        // element, after the IC, survey point, distance marker and place-name
                        // sections.
                        xElementRouteInformations.Add(
                        new XElement("道路情報" + routeIndex,
                        new XElement("対象道路コード-" + routeIndex, itemDataMap["対象道路コード-" + routeIndex]),
                     new XElement("対象道路名-" + routeIndex, itemDataMap["対象道路名-" + routeIndex]),
                     new XElement("車線区分-" + routeIndex, itemDataMap["車線区分-" + routeIndex]),
                     new XElement("ルート区分-" + routeIndex, itemDataMap["ルート区分-" + routeIndex]),
                     new XElement("IC区間-" + routeIndex,
                         new XElement("ICコード_自-" + routeIndex, itemDataMap["ICコード_自-" + routeIndex]),
                         new XElement("IC名_自-" + routeIndex, itemDataMap["IC名_自-" + routeIndex]),
                         new XElement("ICコード_至-" + routeIndex, itemDataMap["ICコード_至-" + routeIndex]),
                         new XElement("IC名_至-" + routeIndex, itemDataMap["IC名_至-" + routeIndex])
                     ),
                     new XElement("測点-" + routeIndex,
                         new XElement("測点No_自-" + routeIndex, itemDataMap["測点No_自-" + routeIndex]),
                         new XElement("測点m_自-" + routeIndex, itemDataMap["測点m_自-" + routeIndex]),
                         new XElement("測点No_至-" + routeIndex, itemDataMap["測点No_至-" + routeIndex]),
                         new XElement("測点m_至-" + routeIndex, itemDataMap["測点m_至-" + routeIndex])
                     ),
                     new XElement("距離標-" + routeIndex,
                         new XElement("距離標km_自-" + routeIndex, itemDataMap["距離標km_自-" + routeIndex]),
                         new XElement("距離標m_自-" + routeIndex, itemDataMap["距離標m_自-" + routeIndex]),
                         new XElement("距離標km_至-" + routeIndex, itemDataMap["距離標km_至-" + routeIndex]),
                         new XElement("距離標m_至-" + routeIndex, itemDataMap["距離標m_至-" + routeIndex])
                     ),
                     new XElement("地名-" + routeIndex,
                         new XElement("都道府県コード_自-" + routeIndex, itemDataMap["都道府県コード_自-" + routeIndex]),
                         new XElement("都道府県名_自-" + routeIndex, itemDataMap["都道府県名_自-" + routeIndex]),
                         new XElement("市区町村コード_自-" + routeIndex, itemDataMap["市区町村コード_自-" + routeIndex]),
                         new XElement("市区町村名_自-" + routeIndex, itemDataMap["市区町村名_自-" + routeIndex]),
                         new XElement("都道府県コード_至-" + routeIndex, itemDataMap["都道府県コード_至-" + routeIndex]),
                         new XElement("都道府県名_至-" + routeIndex, itemDataMap["都道府県名_至-" + routeIndex]),
                         new XElement("市区町村コード_至-" + routeIndex, itemDataMap["市区町村コード_至-" + routeIndex]),
                         new XElement("市区町村名_至-" + routeIndex, itemDataMap["市区町村名_至-" + routeIndex])
                     ),
                     xElementStructures));
                    }
                    else
                    {
                        break;
                    }
                }

                xdoc.Root.Add(xElementRouteInformations);

                // 管理情報タブ内<業務区分>タグを追加
                // 業務の1番目項目~13項目目
                XElement xElementBusinesses = new XElement("業務分野",
                        new XElement("分野区分", itemDataMap["分野区分"]),
                        new XElement("選別指針区分-1", itemDataMap["選別指針区分-1"]),
                        new XElement("選別指針区分-2", itemDataMap["選別指針区分-2"]),
                        new XElement("作業分類-1", itemDataMap["作業分類-1"]),
                        new XElement("作業分類-2", itemDataMap["作業分類-2"]),
                        new XElement("対象分類の数", itemDataMap["対象分類の数"])
                        );
                // Appends up to ten classification entries, 対象分類-01 to 対象分類-10, after the six
                // fixed elements, stopping at the first one flagged false.
                for (int i = 1; i < 11; i++)
                {
                    string itemIndex = "01";
                    if (i < 10)
                    {
                        itemIndex = "0" + i.ToString();
                    }
                    else
                    {
                        itemIndex = i.ToString();
                    }

                    if (itemDisplayedMap["対象分類-" + itemIndex])
                    {
                        xElementBusinesses.Add(new XElement("対象分類-" + itemIndex, itemDataMap["対象分類-" + itemIndex]));
                    }
                    else
                    {
                        break;
                    }
                }

                // フリータームの14項目目～28項目目
                XElement xElementFreeTerms = new XElement("フリーターム", new XElement("フリータームの数", itemDataMap["フリータームの数"]));
                // Appends up to fifteen free terms, フリーターム-01 to フリーターム-15, under the same
                // stop-at-first-false rule, after the count element that is always written.
                for (int i = 1; i < 16; i++)
                {
                    string itemIndex = "01";
                    if (i < 10)
                    {
                        itemIndex = "0" + i.ToString();
                    }
                    else
                    {
                        itemIndex = i.ToString();
                    }

                    if (itemDisplayedMap["フリーターム-" + itemIndex])
                    {
                        xElementFreeTerms.Add(new XElement("フリーターム-" + itemIndex, itemDataMap["フリーターム-" + itemIndex]));
                    }
                    else
                    {
                        break;
                    }
                }

                // Both halves are wrapped in a single 業務区分 element, with the classification part
                // first and the free terms second.
                xdoc.Root.Add(new XElement("業務区分", xElementBusinesses, xElementFreeTerms));

                // 備考欄<備考>タグ追加
                xdoc.Root.Add(new XElement("備考", itemDataMap["備考"]));

                // 管理者メニューセクション<管理者メニュー>タグ追加
                xdoc.Root.Add(
                    new XElement("管理者メニュー",
                        new XElement("契約番号の補助番号", itemDataMap["契約番号の補助番号"]),
                        new XElement("資料管理担当者", itemDataMap["資料管理担当者"]),
                        new XElement("媒体情報", itemDataMap["媒体情報"]),
                        new XElement("ソフトウェア情報",
                            new XElement("ソフトウェア名", itemDataMap["ソフトウェア名"]),
                            new XElement("バージョン情報", itemDataMap["バージョン情報"]),
                            new XElement("メーカ名", itemDataMap["メーカ名"]),
                            new XElement("メーカ連絡先", itemDataMap["メーカ連絡先"]),
                            new XElement("ソフトメーカ用", itemDataMap["ソフトメーカ用"])
                            ),
                        new XElement("管理者補助入力1", itemDataMap["管理者補助入力1"]),
                        new XElement("管理者補助入力2", itemDataMap["管理者補助入力2"])
                        )
                );

                // XMLファイルを出力
                xdoc.Save(xmlPath);
            }
            catch (Exception ex)
            {
                // Logs the exception, the target path and every entry of both maps, one line per
                // entry. At this point the destination may already hold the style copy with the
                // appended insidedata pair, because Save was not reached.
                this.logger.Error("XML出力処理でエラーが発生しました。", ex);
                this.logger.Error("XML出力ファイルパス：" + xmlPath);
                if (itemDataMap != null)
                {
                    foreach (var data in itemDataMap)
                    {
                        this.logger.Error("タグ名、値マップ：" + data.Key + "," + data.Value);
                    }
                }

                if (itemDisplayedMap != null)
                {
                    foreach (var data in itemDisplayedMap)
                    {
                        this.logger.Error("タグ名、表示フラグマップ：" + data.Key + "," + data.Value.ToString());
                    }
                }

                // A bare throw passes the original exception and its stack trace on to the caller.
                throw;
            }

            // Reached only on success; both the early null return and any exception skip this log.
            this.logger.Info("END");
        }
    }
}
