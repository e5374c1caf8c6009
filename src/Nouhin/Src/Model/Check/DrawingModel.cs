/*
 * Validates the DRAWING folder of one delivery medium and its DRAWING.XML index. CheckDrawing
 * lists every file under the folder through DrawingFileCheck. When a top-level DRAWING.XML sits
 * beside DRAW04.DTD and this medium registered it first, DrawingFileCheck runs DrawingXmlCheck:
 * DTD validation, then DrawingElementCheck for the per-element rules, then GetDrawInfo to collect
 * drawing records. The element checks all read the parsed document held in XmlUtil.vntDoc, so they
 * only make sense after XmlUtil.DocLoad has succeeded. Results leave through ComUtil/CheckUtil
 * output and BaseProperty.xmlFileProperty, whose drawing lists are written here and partly read
 * back by CheckDrawing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Nouhin.Src.Common.Definitions;
using Nouhin.Src.Common.Util;
using Nouhin.Src.Prop;
using Nouhin.Src.Prop.Check;

namespace Nouhin.Src.Model.Check {
    /// <summary>
    /// Only the folder path is kept per instance; the loaded document and the drawing lists live in
    /// XmlUtil and BaseProperty, so consecutive checks of different media share them.
    /// </summary>
    public class DrawingModel : BaseModel {
        /// <summary>
        /// Full path of the DRAWING folder being checked. It must have no trailing separator,
        /// because child paths are built by appending a backslash and a name and DrawingFileCheck
        /// cuts that many characters plus one from each listed path.
        /// </summary>
        string checkFolderPath = "";

        /// <summary>
        /// Leaves checkFolderPath empty. CheckDrawing and DrawingFileCheck read that field, while
        /// the XML helpers work from a path argument or from the already loaded document.
        /// </summary>
        public DrawingModel() {
        }

        /// <summary>
        /// argFolderPath becomes the root for the recursive file listing and for the DRAWING.XML
        /// and DRAW04.DTD lookups.
        /// </summary>
        public DrawingModel(string argFolderPath) {
            this.checkFolderPath = argFolderPath;
        }

        ///******************************************
        /// <summary>
        /// DRAWINGﾌｫﾙﾀﾞチェック
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckDrawing( int intMedNo ) {
            logger.Info( "START" );
            try {
                //DRAWINGフォルダ内のﾌｧｲﾙﾁｪｯｸ
                string[] strFileInfo = this.DrawingFileCheck( this.checkFolderPath, intMedNo );
                //DRAWINGﾌｫﾙﾀﾞが空の場合ﾁｪｯｸを終了する
                if ( strFileInfo.Length == 0 || string.IsNullOrEmpty( strFileInfo[0].Trim() ) ) {
                    // Nothing is checked when the listing is empty or its first relative path is
                    // blank; the folder structure checks and the file recording below are then
                    // skipped for this medium.
                    return;
                }

                // Folder names come from BaseProperty.xmlFileProperty.AryDrwFileName, which
                // SetZumenFile fills while DrawingFileCheck is validating DRAWING.XML, so this
                // step has to follow that call. On a medium whose DRAWING.XML was not validated,
                // the array keeps its earlier contents.
                string[] aryFolderName = null;
                // 図面ファイル配置フォルダ取得 Start
                List<string> aryString = new List<string>();
                // AryDrwFileName holds one entry per drawing declared in DRAWING.XML, each either
                // a bare file name or sub-folder\file name.
                for ( int i = 0; i < BaseProperty.xmlFileProperty.AryDrwFileName.Length; i++ ) {
                    if ( !string.IsNullOrEmpty( BaseProperty.xmlFileProperty.AryDrwFileName[i] ) ) {
                        // GetDirectoryName keeps only the sub-folder part: "SUB1\D0PL001Z.DWG"
                        // gives "SUB1", and a bare "D0PL001Z.DWG" gives an empty string, which is
                        // still added. Nothing is de-duplicated, so a sub-folder holding three
                        // drawings appears three times. Null or empty entries are skipped.
                        aryString.Add( System.IO.Path.GetDirectoryName( BaseProperty.xmlFileProperty.AryDrwFileName[i] ) );
                    }
                }
                // The collected names go to ComUtil.IsFolder for the DRAWING root, then each one
                // is checked as a folder of its own.
                aryFolderName = aryString.ToArray();

                // 図面ファイル配置フォルダチェック Start
                ComUtil.IsFolder( this.checkFolderPath, "DRAWING/", aryFolderName, intMedNo, 0 );
                // Each declared sub-folder is checked with an empty name list and a label of
                // "DRAWING/" plus the sub-folder name, using the same medium number and mode
                // argument as the root check.
                for ( int i = 0; i < aryFolderName.Length; i++ ) {
                    ComUtil.IsFolder( this.checkFolderPath + "\\" + aryFolderName[i], "DRAWING/" + aryFolderName[i] , new string[] { }, intMedNo, 0 );
                }
                // 図面ファイル配置フォルダチェック End

                //ﾌｧｲﾙﾁｪｯｸ結果情報を表示する
                for ( int i = 0; i < strFileInfo.Length; i++ ) {
                    // Records every listed file, as a path relative to the DRAWING folder, under
                    // the DRAWING heading and in the order Directory.GetFiles returned them.
                    CheckUtil.RecordFileName( intMedNo, "DRAWING", strFileInfo[i] );
                }

            } catch ( Exception ex ) {
                logger.Error( "Drawingフォルダチェックでエラーが発生しました。" + ex );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                // The error and the medium number are logged, then "throw;" rethrows the same
                // exception so the caller keeps the original stack trace; the same pattern closes
                // every check method below.
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// Drawingフォルダ内ファイルチェック
        /// </summary>
        /// <param name="strDrawingGPath">チェック対象フォルダのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        /// <returns>全ファイルパス</returns>
        ///******************************************
        public string[] DrawingFileCheck( string strDrawingGPath, int intMedNo ) {
            logger.Info( "START" );
            try {
                //返り値用変数宣言
                string[] childnames;

                //Drawingフォルダ内のファイル一覧を取得
                childnames = Directory.GetFiles( this.checkFolderPath,"*", SearchOption.AllDirectories );
                // Cuts the folder prefix plus one separator from each path. With checkFolderPath
                // "X:\MED1\DRAWING", the file "X:\MED1\DRAWING\SUB1\A.DWG" becomes "SUB1\A.DWG".
                // The listing uses checkFolderPath while the cut length comes from
                // strDrawingGPath, so both must name the same folder.
                for ( int i = 0; i < childnames.Length; i++ ) {
                    childnames[i] = childnames[i].Substring( strDrawingGPath.Length + 1 );
                }

                //一覧取得結果が無い場合はﾁｪｯｸを中止
                if ( childnames.Length == 0 || string.IsNullOrEmpty( childnames[0].Trim() ) ) {
                    // The empty or blank listing is returned unchanged, and CheckDrawing treats it
                    // as an empty folder.
                    return childnames;
                }

                // A file matches only when its whole relative path equals DRAWING.XML after ja-JP
                // upper-casing. The index therefore counts in any letter case but only directly in
                // the DRAWING folder; a copy inside a sub-folder has a longer relative path and is
                // ignored.
                for ( int i = 0; i < childnames.Length; i++ ) {
                    //ﾌｧｲﾙﾁｪｯｸ「DRAWING.XML」
                    if ( string.Equals( "DRAWING.XML", childnames[i].ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                        //オブジェクトにDRAWING.XMLのパスを追加する
                        FileFolderExistsCheckUtil.Add( this.checkFolderPath + "\\DRAWING.XML", intMedNo, false );

                        //DTDﾁｪｯｸ前にﾌｧｲﾙ存在確認をする
                        if ( !File.Exists( this.checkFolderPath + "\\DRAW04.DTD" ) ) {
                            //DTDが存在しませんでした。
                            string strNo2;
                            // With DRAWING.XML present but DRAW04.DTD missing from the same
                            // folder, an error naming the DTD is reported and no XML validation
                            // runs for this medium. The message code is the SetPathEcd14 prefix
                            // followed by the literal code, as in every ErrOutPut call below.
                            strNo2 = ComUtil.SetPathEcd14( 1, "DRAWING\\", "0" );
                            ComUtil.ErrOutPut( intMedNo, "DRAWING\\", strNo2 + "3033", new string[] { "DRAW04.DTD" } );
                        } else {
                            //DRAWING.XMLﾁｪｯｸ
                            // 複数枚ﾒﾃﾞｨｱでDRAWING.XMLが存在する場合は１枚目のﾒﾃﾞｨｱでのみﾁｪｯｸする
                            if ( FileFolderExistsCheckUtil.GetFirstMediaNum( "DRAWING.XML" ) == intMedNo ) {
                                // When DRAWING.XML exists on several media of one delivery,
                                // GetFirstMediaNum gives the medium registered first under that
                                // name, and only that medium's copy is validated. The Add call
                                // above runs first so that the current medium is already
                                // registered when this comparison is made.
                                this.DrawingXmlCheck( checkFolderPath, intMedNo );
                            }
                        }
                    }
                }
                logger.Info( "END" );
                // Returns all relative paths, including DRAWING.XML itself, for CheckDrawing to
                // record.
                return childnames;
            } catch ( Exception e ) {
                logger.Error( "Drawingフォルダ内ファイルチェックでエラーが発生しました。", e );
                logger.Error( "チェック対象フォルダパス：" + strDrawingGPath );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
        }


        ///******************************************
        /// <summary>
        /// Drawing.XMLﾁｪｯｸ
        /// </summary>
        /// <param name="strDrawingPath">対象ﾌｫﾙﾀﾞのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void DrawingXmlCheck( string strDrawingPath, int intMedNo ) {
            logger.Info( "START" );
            try {
                //DTDﾁｪｯｸ
                bool blnDtd = XmlUtil.IsDtd( strDrawingPath + "\\", "DRAWING.XML", "DRAW04.DTD" );
                // XmlUtil.IsDtd validates DRAWING.XML against DRAW04.DTD in the given folder and
                // leaves its findings in XmlUtil fields, which the branches below read.
                if ( !blnDtd ) {
                    string strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "0" );
                    // A non-empty XmlUtil.strMsg is reported as an XML syntax message. Otherwise
                    // the failure becomes an error whose code is the path prefix plus
                    // XmlUtil.strECD5_8, with parameters from XmlUtil.arystrParam.
                    if ( !string.IsNullOrEmpty( XmlUtil.strMsg ) ) {
                        ComUtil.OutPut( intMedNo, "DRAWING/DRAWING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2 );
                    } else {
                        ComUtil.ErrOutPut( intMedNo, "", strNo2 + XmlUtil.strECD5_8, XmlUtil.arystrParam.ToArray() );
                    }
                    // A document that fails DTD validation gets no element checks and no drawing
                    // info. On success the element checks run first, and SetZumenFile publishes
                    // the drawing paths during them; GetDrawInfo runs afterwards.
                    return;
                }
                //DRAWINGｴﾚﾒﾝﾄﾃﾞｰﾀﾁｪｯｸ
                this.DrawingElementCheck( strDrawingPath + "\\DRAWING.XML", intMedNo );
                //図面情報取得処理
                this.GetDrawInfo( strDrawingPath, intMedNo );

            } catch ( Exception e ) {
                logger.Error( "Drawing.XMLチェックでエラーが発生しました。", e );
                logger.Error( "チェック対象フォルダパス：" + strDrawingPath );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// Drawing.XML要素ﾁｪｯｸ
        /// </summary>
        /// <param name="strFileName">Drawing.XMLのﾌﾙﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void DrawingElementCheck( string strFileName, int intMedNo ) {
            logger.Info( "START" );
            try {
                // Xmlﾌｧｲﾙ構文解析処理
                bool blnParser = XmlUtil.DocLoad( strFileName );
                // DocLoad parses the file into XmlUtil.vntDoc. Every check below, including those
                // inside the helper methods called here, reads that shared document, so none of
                // them may run when parsing fails.
                if ( !blnParser ) {
                    ComUtil.OutPut( intMedNo, "DRAWING\\DRAWING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2 );
                    return;
                }

                // 適用要領基準
                if ( Constant.DenshiyouryouStandard1.Equals( BaseProperty.yoryoKijun ) ) {
                    // The exact required 適用要領基準 text depends on BaseProperty.yoryoKijun.
                    // DenshiyouryouStandard1 selects the first literal, and any other setting
                    // selects the second; both use the ckExact type with bounds 0 and 60.
                    CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "共通情報/適用要領基準", false, "ckExact", 0, 60, "NEXCO図面作成編201507" );
                } else {
                    CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "共通情報/適用要領基準", false, "ckExact", 0, 60, "NEXCO図面作成編201709" );
                }

                // The 対象工種-数値 checks that follow use only the first 共通情報 element.
                List<XElement> ListKyoutuu = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "共通情報" );

                //【対象工種_数値】（３ｹﾀ固定）
                CheckUtil.ItemCheck( ListKyoutuu[0], intMedNo, "DRAWING/DRAWING.XML", "共通情報/対象工種-数値", true, "ckDigit", 3, 3 );
                // The format of the three-digit values is checked just above. This line collects
                // the raw values to test whether at least one of them is non-blank.
                string[] taishouValue = XmlUtil.SelectNodesValue( ListKyoutuu[0], "共通情報/対象工種-数値" );
                // aFlag starts true and only a non-blank value clears it. Error 3105 is therefore
                // raised when every 対象工種-数値 under the first 共通情報 is blank, or when there is none
                // at all.
                bool aFlag = true;
                for ( int i = 0; i < taishouValue.Length; i++ ) {
                    if ( !string.IsNullOrEmpty( taishouValue[i].Trim() ) ) {
                        aFlag = false;
                        break;
                    }
                }
                //---(3105+DRAWING.XML,1, [DRAWING.XML/共通情報/対象工種-数値], [対象工種-数値],[終了])
                if ( aFlag ) {
                    var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                    ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3105" );
                }

                // CheckTsuikaKousyu also reports 対象工種 values in 9-99, and its result says whether
                // any value lies in 100-999. With such a value, 追加対象工種-数値 is format-checked; only
                // if that passes is it matched against 対象工種 and its summary checked.
                if ( this.CheckTsuikaKousyu( intMedNo ) ) {
                    bool flg1 = CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "共通情報/追加工種/追加対象工種-数値", false, "ckDigit", 3, 3 );
                    if ( flg1 ) {
                        this.CheckTsuikaAndTaisyou( intMedNo );
                        CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "共通情報/追加工種/追加対象工種-概要", false, "ckReg", 0, 254 );
                    }
                } else {
                    // Without any 100-999 対象工種, each non-blank 追加対象工種-数値 is reported as 3106
                    // carrying that value, and blank ones are ignored.
                    string[] tsuikaValue = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/追加工種/追加対象工種-数値" );
                    for ( int i = 0; i < tsuikaValue.Length; i++ ) {
                        if ( !string.IsNullOrEmpty( tsuikaValue[i].Trim() ) ) {
                            //---(3106+DRAWING.XML,1, [DRAWING.XML/追加工種/追加対象工種-数値], [追加対象工種-数値],[終了])
                            var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                            ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3106", new string[] { tsuikaValue[i] } );
                        }
                    }
                }

                // 【追加ｻﾌﾞﾌｫﾙﾀﾞ名称】（８byte以内）
                bool flg = CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "サブフォルダ/追加サブフォルダ名称", true, "ckLHan", 0, 8 );
                // Duplicate sub-folder names are only looked for after every 追加サブフォルダ名称 passed its
                // ckLHan check with bounds 0 and 8.
                if ( flg ) {
                    this.RepeatCheckDrwSbFolder( intMedNo );
                }
                // 【追加ｻﾌﾞﾌｫﾙﾀﾞ名称の概要】（２５４ byte 以内）
                CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "サブフォルダ/追加サブフォルダ名称の概要", true, "ckReg", 0, 254 );
                // 図面ﾌｧｲﾙ名を取得しておく
                string[] zumenFileName = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面ファイル名" );

                // 【図面名】　（１２８ byte 以内）
                string[] zumenName = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面名" );
                // zumenFileName holds the 図面ファイル名 values in document order. It is passed beside
                // each per-drawing value list in the ElementCheck calls below, so each value is
                // checked together with the drawing name at the same position.
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "図面名", zumenName, false, "ckReg", 0, 128 );

                // 命名規則
                // 【図面ﾌｧｲﾙ名】
                bool fileFlg = CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "図面情報/図面ファイル名", false, "ckLHan", 12, 12, "sSDCMsdcm,xLHan,xAlpha,xAlpha,xNum,xNum,xNum,xLHan,s.,xLHan,xLHan,xLHan", "命名規則に準拠した形式" );
                // CheckZumenFile takes fixed character positions out of each file name, so it runs
                // only when the naming-rule check passed. The same flag gates the duplicate file
                // name check at the end of this method.
                if ( fileFlg ) {
                    //図面ﾌｧｲﾙとの整合性ﾁｪｯｸ
                    this.CheckZumenFile( intMedNo );
                }

                // 作成者名
                string[] elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/作成者名" );
                // 作成者名 and the items that follow use the same drawing-name list. The last two
                // numbers are the bounds, as in the （１２８ byte 以内） case above that passes 0 and
                // 128.
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "作成者名", elementValue, false, "ckReg", 0, 64 );

                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面ファイル作成ソフトウェア名" );
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "図面ファイル作成ソフトウェア名", elementValue, false, "ckReg", 0, 128 );

                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/縮尺" );
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "縮尺", elementValue, false, "ckHan", 0, 16 );

                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面番号" );
                // 図面番号 must be digits with upper bound 3, and the per-drawing 対象工種-数値 must be
                // digits with both bounds 3.
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "図面番号", elementValue, false, "ckDigit", 0, 3 );
                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/対象工種-数値" );
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "対象工種-数値", elementValue, false, "ckDigit", 3, 3 );
                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/追加図面種類/追加図面種類-略語" );
                // The 追加図面種類 abbreviation is ckLHan with both bounds 2, so when present it has the
                // same length as the two-character drawing type cut from the file name.
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "追加図面種類-略語", elementValue, true, "ckLHan", 2, 2 );
                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/追加図面種類/追加図面種類-概要" );
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "追加図面種類-概要", elementValue, true, "ckReg", 0, 254 );

                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/格納サブフォルダ" );// ｻﾌﾞﾌｫﾙﾀﾞ
                // 格納サブフォルダ uses the same ckLHan type and bounds 0..8 as 追加サブフォルダ名称. SetZumenFile
                // runs next whatever the earlier checks reported, and it publishes the drawing
                // paths that CheckDrawing reads.
                CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "格納サブフォルダ", elementValue, true, "ckLHan", 0, 8 );


                //図面ﾌｧｲﾙをｾｯﾄする
                SetZumenFile( intMedNo );


                // ---図面情報＞基準点情報＞測地系
                elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/測地系" );
                // 測地系 must first be digits with upper bound 2. Only when that passes does
                // CheckSokuchi restrict the value to 00, 01 or 99.
                bool chk = CheckUtil.ElementCheck( zumenFileName, intMedNo, "DRAWING/DRAWING.XML", "測地系", elementValue, false, "ckDigit", 0, 2 );
                if ( chk ) {
                    //測地系の値整合性ﾁｪｯｸ
                    this.CheckSokuchi( intMedNo );
                }
                // ---図面情報＞基準点情報＞緯度経度＞緯度
                string[] emptyElementCheckList = new string[1];
                // The label list for 緯度経度 is rebuilt so that entry k names the drawing file of the
                // 図面情報 owning the k-th 緯度経度 element. For example, drawing A with two 緯度経度 and
                // drawing B with one gives [A, A, B].
                List<XElement> zumenJohoList = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                for ( int i = 0; i < zumenJohoList.Count; i++ ) {
                    string[] ZumenFilename = XmlUtil.SelectNodesValue( zumenJohoList[i], "図面ファイル名" );
                    string[] itemValues = XmlUtil.SelectNodesValue( zumenJohoList[i], "基準点情報/緯度経度" );
                    // On the first pass the array drops from the placeholder size 1 to that
                    // drawing's count. Later passes grow it by each drawing's count and fill the
                    // new tail slots. With no 図面情報 at all, the placeholder single null entry
                    // remains.
                    Array.Resize( ref emptyElementCheckList, ( i == 0 ? 0 : emptyElementCheckList.Length ) + itemValues.Length );
                    for ( int j = 0; j < itemValues.Length; j++ ) {
                        emptyElementCheckList[ emptyElementCheckList.Length - itemValues.Length + j ] = ZumenFilename[0];
                    }
                }
                string[] idoshyu = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/緯度経度/基準点情報緯度" );
                // ckCoordinate with bound 8 is applied to latitude and to longitude, and both use
                // the same label list.
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "基準点情報緯度", idoshyu, true, "ckCoordinate", 0, 8 );
                // ---図面情報＞基準点情報＞緯度経度＞経度
                string[] keidoshyu = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/緯度経度/基準点情報経度" );
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "基準点情報経度", keidoshyu, true, "ckCoordinate", 0, 8 );
                // ---図面情報＞基準点情報＞平面直角座標＞系番号
                emptyElementCheckList = null;
                // The list is rebuilt the same way for the owners of 平面直角座標 and shared by the 系番号,
                // X and Y checks.
                emptyElementCheckList = new string[1];
                for ( int i = 0; i < zumenJohoList.Count; i++ ) {
                    string[] ZumenFilename = XmlUtil.SelectNodesValue( zumenJohoList[i], "図面ファイル名" );
                    string[] itemValues = XmlUtil.SelectNodesValue( zumenJohoList[i], "基準点情報/平面直角座標" );
                    Array.Resize( ref emptyElementCheckList, ( i == 0 ? 0 : emptyElementCheckList.Length ) + itemValues.Length );
                    for ( int j = 0; j < itemValues.Length; j++ ) {
                        emptyElementCheckList[ emptyElementCheckList.Length - itemValues.Length + j ] = ZumenFilename[0];
                    }
                }
                string[] heimenZahyouKeiNo = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/平面直角座標/基準点情報平面直角座標系番号" );
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "基準点情報平面直角座標系番号", heimenZahyouKeiNo, true, "ckDigit", 0, 2 );
                //---図面情報＞基準点情報＞平面直角座標＞X座標
                string[] heimenXZahyou = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/平面直角座標/基準点情報平面直角座標X座標" );
                // X and Y coordinates use the ckHan type with bound 11, the same label list, and
                // true as the flag argument.
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "基準点情報平面直角座標X座標", heimenXZahyou, true, "ckHan", 0, 11 );
                //---図面情報＞基準点情報＞平面直角座標＞Y座標
                string[] heimenYZahyou = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/平面直角座標/基準点情報平面直角座標Y座標" );
                // The exclusive-input check in CheckIdoKdoXorZahyo runs next, after all coordinate
                // formats have been checked.
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "基準点情報平面直角座標Y座標", heimenYZahyou, true, "ckHan", 0, 11 );

                //緯度経度と平面直角座標の排他入力ﾁｪｯｸ
                this.CheckIdoKdoXorZahyo( intMedNo );

                // ---図面情報＞その他＞新規レイヤ＞新規レイヤ-略語
                emptyElementCheckList = null;
                // The same rebuild is done for the owners of 新規レイヤ, and the list is shared by the
                // 略語 and 概要 checks.
                emptyElementCheckList = new string[1];
                for ( int i = 0; i < zumenJohoList.Count; i++ ) {
                    string[] ZumenFilename = XmlUtil.SelectNodesValue( zumenJohoList[i], "図面ファイル名" );
                    string[] itemValues = XmlUtil.SelectNodesValue( zumenJohoList[i], "その他/新規レイヤ" );
                    Array.Resize( ref emptyElementCheckList, ( i == 0 ? 0 : emptyElementCheckList.Length ) + itemValues.Length );
                    for ( int j = 0; j < itemValues.Length; j++ ) {
                        emptyElementCheckList[ emptyElementCheckList.Length - itemValues.Length + j ] = ZumenFilename[0];
                    }
                }
                string[] sinkilayer = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/その他/新規レイヤ/新規レイヤ-略語" );
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "新規レイヤ-略語", sinkilayer, true, "ckHan", 0, 256 );
                string[] sinkilayergaiyou = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/その他/新規レイヤ/新規レイヤ-概要" );
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "新規レイヤ-概要", sinkilayergaiyou, true, "ckReg", 0, 254 );

                // ---図面情報＞その他＞受注者説明文
                emptyElementCheckList = zumenJohoList.SelectMany( zumen => XmlUtil.SelectNodesValue( zumen, "その他/受注者説明文" ).Select( text => XmlUtil.SelectNodesValue( zumen, "図面ファイル名" )[0] ) ).ToArray();
                string[] JyuutyuusetsumeiText = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/その他/受注者説明文" );
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "受注者説明文", JyuutyuusetsumeiText, true, "ckReg", 0, 254 );
                // ---図面情報＞その他＞発注者説明文
                emptyElementCheckList = zumenJohoList.SelectMany( zumen => XmlUtil.SelectNodesValue( zumen, "その他/発注者説明文" ).Select( text => XmlUtil.SelectNodesValue( zumen, "図面ファイル名" )[0] ) ).ToArray();
                string[] setsumeiText = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/その他/発注者説明文" );
                // After this, CheckYobi checks the reserve entries, ソフトメーカ用TAG is checked as
                // general text up to 254, and the duplicate file name check runs last, again gated
                // by fileFlg.
                CheckUtil.ElementCheck( emptyElementCheckList, intMedNo, "DRAWING/DRAWING.XML", "発注者説明文", setsumeiText, true, "ckReg", 0, 254 );

                // ---図面情報＞その他＞予備
                this.CheckYobi( intMedNo );
                // ---ソフトメーカ用TAG
                CheckUtil.ItemCheck( XmlUtil.vntDoc, intMedNo, "DRAWING/DRAWING.XML", "ソフトメーカ用TAG", true, "ckReg", 0, 254 );

                //■重複ﾁｪｯｸ
                if ( fileFlg ) {
                    // 図面ﾌｧｲﾙ名重複ﾁｪｯｸ
                    this.RepeatCheckDrwFile( intMedNo );
                }
            } catch ( Exception e ) {
                logger.Error( "DRAWING.XMLの要素内容の文字書式・数のチェックでエラーが発生しました。" + e );
                logger.Error( "DRAWING.XMLのフルパス名：" + strFileName );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// 追加対象工種のﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        /// <returns>追加対象工種があるかどうか</returns>
        ///******************************************
        public bool CheckTsuikaKousyu( int intMedNo ) {
            logger.Info( "START" );
            try {
                // ret stays false unless some 共通情報/対象工種-数値 lies in 100-999.
                bool ret = false;
                string[] elementValue = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/対象工種-数値" );
                for ( int i = 0; i < elementValue.Length; i++ ) {
                    // Each value is compared as an integer: int.Parse("009") is 9 and
                    // int.Parse("099") is 99. A value in 9-99 is reported as 3090 with that value,
                    // a value in 100-999 sets ret, and anything else passes silently here.
                    if ( StringUtil.ToIntOrDefault( elementValue[i],0 ) >= int.Parse( "009" ) &&
                        StringUtil.ToIntOrDefault( elementValue[i],0 ) <= int.Parse( "099" ) ) {
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3090", new string[] {
                            //---(3090+DRAWING.XML／[共通情報/対象工種_数値],1, [共通情報/対象工種-数値], [追加対象工種番号指定外],[終了])
                            elementValue[i]
                        } );
                    } else if ( StringUtil.ToIntOrDefault( elementValue[i],0 ) >= int.Parse( "100" )
                        && StringUtil.ToIntOrDefault( elementValue[i],0 ) <= int.Parse( "999" ) ) {
                        //追加対象工種
                        ret = true;
                    }
                }
                logger.Info( "END" );
                // Every value in 9-99 is reported, even when the method also returns true because
                // another value is in 100-999.
                return ret;
            } catch ( Exception e ) {
                logger.Error( "対象工種内に「追加対象工種」があるかﾁｪｯｸ（009～099の時ｴﾗｰ）でエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
        }


        ///******************************************
        /// <summary>
        /// <対象工種>と<追加対象工種>の整合性ﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckTsuikaAndTaisyou( int intMedNo ) {
            logger.Info( "START" );
            try {
                bool flg1;
                bool flg2;
                // tsuikaValue receives 共通情報/対象工種-数値 and taishouValue receives 追加対象工種-数値. Each 追加
                // value is tested against the whole 対象工種 list.
                string[] tsuikaValue = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/対象工種-数値" );
                string[] taishouValue = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/追加工種/追加対象工種-数値" );
                for ( int i = 0; i < taishouValue.Length; i++ ) {
                    flg1 = false;
                    flg2 = false;

                    // flg1 (value in 100-999) is set inside the inner loop, so it needs at least
                    // one 対象工種 value; that holds whenever CheckTsuikaKousyu returned true. flg2
                    // needs an exact, case-sensitive string match, so "100" does not match "0100".
                    for ( int j = 0; j < tsuikaValue.Length; j++ ) {
                        if ( StringUtil.ToIntOrDefault( taishouValue[i],0 ) >= int.Parse( "100" ) &&
                            StringUtil.ToIntOrDefault( taishouValue[i],0 ) <= int.Parse( "999" ) ) {
                            flg1 = true;
                        }
                        if ( string.Equals( taishouValue[i], tsuikaValue[j] ) ) {
                            flg2 = true;
                        }
                    }
                    // An out-of-range value gets 3091 only; 3092 is raised only for in-range
                    // values with no match, so each value yields at most one error. Example: 対象工種
                    // ["001","120"] with 追加 ["050","130","120"] gives 3091 for 050, 3092 for 130
                    // and nothing for 120.
                    if ( !flg1 ) {
                        //---(3091+DRAWING.XML／[共通情報/追加工種/追加対象工種_数値],1, [追加対象工種番号指定外], [追加対象工種],[終了])
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3091", new string[] { taishouValue[i] } );
                    } else if ( !flg2 ) {
                        //---(3092+DRAWING.XML／[共通情報/追加工種/追加対象工種_数値],1, [対象工種一致無し], [共通情報/対象工種-数値],[終了])
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3092", new string[] { taishouValue[i] } );
                    } else {
                        //エラーなし
                    }
                }
            } catch ( Exception e ) {
                logger.Error( "<対象工種>と<追加対象工種>の整合性ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// DRAWING/DRAWING.XMLの追加ｻﾌﾞﾌｫﾙﾀﾞ名が重複していないかのﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void RepeatCheckDrwSbFolder( int intMedNo ) {
            logger.Info( "START" );
            try {
                int cnt = 0;
                bool flg;
                List<string> checkFoldernameListCopy = new List<string>();
                string[] subfolderName = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/サブフォルダ/追加サブフォルダ名称" );
                // Both arrays are read from the same path, so each name is compared with the full
                // list including itself, and cnt > 1 means another entry equals it.
                string[] checkFoldernameList = XmlUtil.GetElement( XmlUtil.vntDoc, "共通情報/サブフォルダ/追加サブフォルダ名称" );

                for ( int i = 0; i < subfolderName.Length; i++ ) {
                    flg = false;
                    cnt = 0;
                    for ( int j = 0; j < checkFoldernameList.Length; j++ ) {

                        // Both sides are upper-cased with ja-JP culture, so names differing only
                        // in letter case count as equal.
                        if ( string.Equals( subfolderName[i].ToUpper( new CultureInfo( "ja-JP", false ) ),
                            checkFoldernameList[j].ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                            cnt++;
                        }
                    }
                    // checkFoldernameListCopy holds the names already visited, so only the first
                    // spelling in a group of duplicates is reported. Example ["ABC","abc","X"]:
                    // ABC is reported with cnt 2, abc is skipped because ABC was seen, and X has
                    // cnt 1.
                    for ( int j = 0; j < checkFoldernameListCopy.Count; j++ ) {
                        if ( checkFoldernameListCopy[j] != null &&
                            string.Equals( checkFoldernameListCopy[j].ToUpper( new CultureInfo( "ja-JP", false ) ),
                            subfolderName[i].ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                            flg = true;
                        }
                    }
                    if ( cnt > 1 && !flg ) {
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3103", new string[] {
                            //---(3103+DRAWING.XML／[同一追加ｻﾌﾞﾌｫﾙﾀﾞ検出],1, [共通情報/サブフォルダ/追加サブフォルダ名称], [追加サブフォルダ名称],[終了])
                            subfolderName[i]
                        } );
                    }
                    checkFoldernameListCopy.Add( subfolderName[i] );
                }
            } catch ( Exception e ) {
                logger.Error( "追加ｻﾌﾞﾌｫﾙﾀﾞ名重複ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// DRAWING/DRAWING.XMLの図面ﾌｧｲﾙ名と対象工種との整合性ﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckZumenFile( int intMedNo ) {
            logger.Info( "START" );
            try {
                string filename, zumenno, zumenkeshou;
                string tsuikazumenryaku="";

                //図面情報要素群ﾘｽﾄ取得
                List<XElement> zumenlist = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                for ( int i = 0; i < zumenlist.Count; i++ ) {
                    bool flg1 = false;
                    bool flg2 = false;
                    //ファイル名の取得
                    filename = XmlUtil.SelectNodesValue( zumenlist[i], "図面ファイル名" )[0];   //図面ﾌｧｲﾙ名
                    //ﾌｧｲﾙ名が空白の時はスキップ
                    if ( string.IsNullOrEmpty( filename.Trim() ) ) {
                        // Drawings with a blank file name are skipped entirely. The substrings
                        // below assume the name already passed the 12-character naming check.
                        continue;
                    }
                    // Characters 3-4 of the name are the drawing type and characters 5-7 the
                    // serial. For "D0PL001Z.DWG", zumenno is "PL" and zumenkeshou is "001".
                    zumenno = XmlUtil.SelectNodesValue( zumenlist[i], "図面ファイル名" )[0].Substring( 2, 2 );    //図面種類
                    zumenkeshou = XmlUtil.SelectNodesValue( zumenlist[i], "図面ファイル名" )[0].Substring( 4, 3 );    //図面ｼﾘｱﾙ番号
                    // Only the first 対象工種-数値 of this 図面情報 is used.
                    string taishoukousyu = XmlUtil.SelectNodesValue( zumenlist[i], "対象工種-数値" )[0];
                    // ｶﾞｲﾄﾞﾗｲﾝCSVを取得
                    string guideCsv;

                    // Under any standard other than DenshiyouryouStandard1, the extension must be
                    // .TIF or .DWG in any letter case. Otherwise 3087 is raised with the extension
                    // masked, so "D0PL001Z.P21" is reported as "D0PL001Z.***".
                    if ( !Constant.DenshiyouryouStandard1.Equals( BaseProperty.yoryoKijun ) ) {
                        bool checkPath = true;
                        if ( Path.GetExtension( filename ).ToUpper( new CultureInfo( "ja-JP", false ) ) == ".TIF" ) {
                            checkPath = false;
                        }
                        if ( Path.GetExtension( filename ).ToUpper( new CultureInfo( "ja-JP", false ) ) == ".DWG" ) {
                            checkPath = false;
                        }

                        if ( checkPath ) {
                            //図面ﾌｧｲﾙの拡張子はTIF、DWGしか認めません。
                            var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                            ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3087", new string[] { filename.Replace( Path.GetExtension( filename ), ".***" ) } );
                        }
                    }

                    // Reset for each drawing so an abbreviation from an earlier 図面情報 is never
                    // compared with this one; an absent 追加図面種類-略語 leaves it empty.
                    tsuikazumenryaku = "";
                    if ( XmlUtil.SelectNodesValue( zumenlist[i], "追加図面種類/追加図面種類-略語" ).Length != 0 ) {
                        tsuikazumenryaku = XmlUtil.SelectNodesValue( zumenlist[i], "追加図面種類/追加図面種類-略語" )[0];
                    }

                    // The work-type rules apply only when the drawing type differs, ordinally and
                    // case-sensitively, from the additional abbreviation. A matching abbreviation
                    // bypasses them, but the 000 serial test below still applies.
                    if ( string.Compare( zumenno, tsuikazumenryaku ) != 0 ) {//図面種類が追加図面種類-略語と異なる条件
                        // For work types 1-8 the type is accepted only if a guideline file named
                        // <work type>_<drawing type>.csv, e.g. 001_PL.csv, exists in the first
                        // JHTEMPLATE sub-folder or else the second. Both are resolved from
                        // Environment.CurrentDirectory, the process working directory, and the
                        // file is only tested for existence.
                        if ( StringUtil.ToIntOrDefault( taishoukousyu,0 ) >= int.Parse( "001" ) &&
                            StringUtil.ToIntOrDefault( taishoukousyu,0 ) <= int.Parse( "008" ) ) {
                            // ｶﾞｲﾄﾞﾗｲﾝCSVの存在するフォルダを探索する
                            guideCsv = Environment.CurrentDirectory + "\\Resources\\JHTEMPLATE\\JH200504C\\" + taishoukousyu + "_" + zumenno + ".csv";
                            if ( !File.Exists( guideCsv ) ) {
                                guideCsv = Environment.CurrentDirectory + "\\Resources\\JHTEMPLATE\\JH200504CSISETSU\\" + taishoukousyu + "_" + zumenno + ".csv";
                                if ( !File.Exists( guideCsv ) ) {
                                    flg1 = true;
                                }
                            }
                        } else if ( StringUtil.ToIntOrDefault( taishoukousyu,0 ) >= int.Parse( "009" ) &&
                            StringUtil.ToIntOrDefault( taishoukousyu,0 ) <= int.Parse( "099" ) ) {
                            // Work types 9-99 are never accepted with a drawing type that differs
                            // from the abbreviation, so they always set flg1.
                            flg1 = true;
                        } else if ( StringUtil.ToIntOrDefault( taishoukousyu,0 ) >= int.Parse( "100" ) &&
                            StringUtil.ToIntOrDefault( taishoukousyu,0 ) <= int.Parse( "999" ) ) {
                            // For 100-999, an existing but blank abbreviation sets flg1. A
                            // non-blank one sets flg2 unless it differs from the type only in
                            // letter case, because the outer test already found an ordinal
                            // difference. With no 追加図面種類-略語 element at all, neither flag is set.
                            if ( XmlUtil.SelectNodesValue( zumenlist[i], "追加図面種類/追加図面種類-略語" ).Length != 0 ) {
                                tsuikazumenryaku = XmlUtil.SelectNodesValue( zumenlist[i], "追加図面種類/追加図面種類-略語" )[0];
                                if ( string.IsNullOrEmpty( tsuikazumenryaku.Trim() ) ) {
                                    flg1 = true;
                                }
                                if ( !string.Equals( zumenno.ToUpper( new CultureInfo( "ja-JP", false ) ),
                                    tsuikazumenryaku.ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                                    flg2 = true;
                                }
                            }
                        } else {
                            // Any other integer result, including 0 and values above 999, sets
                            // flg1.
                            flg1 = true;
                        }
                    }
                    // Serial 000 is rejected whatever the work type, through the same 3088 error.
                    if ( "000".Equals( zumenkeshou ) ) {//図面ﾌｧｲﾙ名の図面ｼﾘｱﾙ番号が”000”を指定した条件
                        flg1 = true;
                    }
                    // flg1 and flg2 are independent, so one drawing can produce both 3088 and
                    // 3089, e.g. work type 100 with a blank abbreviation.
                    if ( flg1 ) {
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3088", new string[] {
                            //---(3088+DRAWING.XML／[DRAWING/図面情報/図面ファイル名],2, [対象工種番号とファイル名の整合], [-])
                            filename
                        } );
                    }
                    if ( flg2 ) {
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3089", new string[] {
                            //---(3089+DRAWING.XML／[DRAWING/図面情報/図面ファイル名],2, [追加図面種類-略語とファイル名の不一致], [-])
                            filename
                        } );
                    }

                }

            } catch ( Exception e ) {
                logger.Error( "図面ﾌｧｲﾙ名のﾁｪｯｸ（図面ﾌｧｲﾙと対象工種一覧との整合性、図面ﾌｧｲﾙ番号）でエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// <図面ﾌｧｲﾙ>ｾｯﾄ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void SetZumenFile( int intMedNo ) {
            logger.Info( "START" );
            try {
                List<string> aryString = new List<string>();
                List<XElement> zumenList = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                // Builds one entry per 図面情報: the file name alone, or 格納サブフォルダ\file name when the
                // sub-folder value is present and non-blank.
                for ( int i = 0; i < zumenList.Count; i++ ) {
                    string[] subfolder = XmlUtil.SelectNodesValue( zumenList[i], "図面情報/格納サブフォルダ" );
                    if ( subfolder.Length == 0 ) {
                        aryString.Add( XmlUtil.SelectNodesValue( zumenList[i], "図面情報/図面ファイル名" )[0] );
                    } else {
                        if ( string.IsNullOrEmpty( subfolder[0].Trim() ) ) {
                            aryString.Add( XmlUtil.SelectNodesValue( zumenList[i], "図面情報/図面ファイル名" )[0] );
                        } else {
                            aryString.Add( subfolder[0] + "\\" + XmlUtil.SelectNodesValue( zumenList[i], "図面情報/図面ファイル名" )[0] );
                        }
                    }
                }
                //オブジェクトのメディア番号設定
                BaseProperty.xmlFileProperty.DrawingXmlMedNo = intMedNo;
                // The previous array is replaced, not appended to. CheckDrawing derives the
                // sub-folders it verifies from this array, and DrawingXmlMedNo records which
                // medium supplied it.
                BaseProperty.xmlFileProperty.AryDrwFileName = aryString.ToArray();
            } catch ( Exception e ) {
                logger.Error( "<図面ﾌｧｲﾙ>ｾｯﾄでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// <測地系>の整合性ﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckSokuchi( int intMedNo ) {
            logger.Info( "START" );
            try {
                string[] valConv = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/基準点情報/測地系" );

                for ( int i = 0; i < valConv.Length; i++ ) {
                    // Every 測地系 in the document is read, and each value other than exactly "00",
                    // "01" or "99" is reported once as 3095 with that value, so "0" or "1" also
                    // fails.
                    if ( !"00".Equals( valConv[i] ) && !"01".Equals( valConv[i] ) && !"99".Equals( valConv[i] ) ) {
                        //---(3095+DRAWING.XML／[測地系属性値 == "00" or "01" or "99"],1, [DRAWINGXMLでは測地系不正], [測地系],[終了])
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3095", new string[] {
                            valConv[i]
                        } );
                    }
                }
            } catch ( Exception e ) {
                logger.Error( "<測地系>の整合性ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// 緯度経度と平面直角座標の排他入力をﾁｪｯｸする
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckIdoKdoXorZahyo( int intMedNo ) {
            logger.Info( "START" );
            try {
                string filename = "";
                string zumenNum = "";
                List<XElement> checkList;
                List<XElement> zumenlist = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                for ( int i = 0; i < zumenlist.Count; i++ ) {
                    filename = XmlUtil.SelectNodesValue( zumenlist[i], "図面ファイル名" )[0];
                    // Both lookups index [0], taking the first file name and the first drawing
                    // number of each 図面情報. The number is read before the blank-name skip.
                    zumenNum = XmlUtil.SelectNodesValue( zumenlist[i], "図面番号" )[0];
                    if ( string.IsNullOrEmpty( filename.Trim() ) ) {
                        continue;
                    }

                    // ﾌｧｲﾙ名から図面種類を読み取る
                    string tmp;
                    // The drawing type is characters 3-4 of the name. Names shorter than 4
                    // characters get an empty type, which matches no case below.
                    if ( filename.Length < 4 ) {
                        tmp = "";
                    } else {
                        tmp = filename.Substring( 2, 2 );
                    }
                    bool flg = false;
                    string zumenshu = "";
                    string zumen_kankei_ninzui;
                    zumen_kankei_ninzui = XmlUtil.SelectNodesValue( zumenlist[i], "対象工種-数値" )[0];


                    // Only the exact strings "001"-"008" select a rule, so "1" or "0001" falls to
                    // default. Each case lists the drawing types that must carry a reference
                    // point, and zumenshu holds the name shown in the message. Example: work type
                    // 004 with type GV is checked as 橋梁一般図, while 004 with PL is not checked.
                    switch ( zumen_kankei_ninzui ) {
                        case "001":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( tmp ) ) {
                                zumenshu = "平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "002":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( tmp ) ) {
                                zumenshu = "平面図";
                            } else if ( "DP".Equals( tmp ) ) {
                                zumenshu = "詳細平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "003":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( tmp ) ) {
                                zumenshu = "平面図";
                            } else if ( "DP".Equals( tmp ) ) {
                                zumenshu = "詳細平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "004":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "GV".Equals( tmp ) ) {
                                zumenshu = "橋梁一般図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "005":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "PP".Equals( tmp ) ) {
                                zumenshu = "坑門工平面図";
                            } else if ( "PT".Equals( tmp ) ) {
                                zumenshu = "平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "006":
                            flg = true;
                            if ( "PS".Equals( tmp ) ) {
                                zumenshu = "標識平面図";
                            } else if ( "US".Equals( tmp ) ) {
                                zumenshu = "市街地平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "007":
                            flg = true;
                            if ( "LC".Equals( tmp ) ) {
                                zumenshu = "位置図";
                            } else if ( "RS".Equals( tmp ) ) {
                                zumenshu = "路傍植栽平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "008":
                            flg = true;
                            if ( "GP".Equals( tmp ) ) {
                                zumenshu = "地質平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        default:
                            flg = false;
                            zumenshu = "";
                            break;
                    }

                    // チェックが必要なﾌｧｲﾙだったとき
                    if ( flg ) {
                        // Each 基準点情報 of a drawing that needs one must hold exactly two 緯度経度
                        // entries or exactly two 平面直角座標 entries; otherwise 3097 reports the
                        // drawing number and type name. One 緯度経度 and no 平面直角座標 fails, while two of
                        // each passes because only one side has to count two.
                        checkList = XmlUtil.SelectNodesXElement( zumenlist[i], "基準点情報" );
                        for ( int j = 0; j < checkList.Count; j++ ) {
                            //緯度経度、平面直角座標のいずれも2件でない場合はエラー
                            if ( ( XmlUtil.SelectNodesValue( checkList[j], "緯度経度" ).Length != 2 )
                                        && ( XmlUtil.SelectNodesValue( checkList[j], "平面直角座標" ).Length != 2 ) ) {
                                //---(3097+DRAWING.XML,1, [図面番号], [図面名])
                                var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                                ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3097", new string[] {
                                    zumenNum, zumenshu
                                } );

                            }
                        }

                        // 基準点情報が存在しない場合
                        if ( checkList.Count == 0 ) {
                            // A drawing without any 基準点情報 gets the same 3097 error once.
                            var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                            ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3097", new string[] {
                                zumenNum, zumenshu
                            } );
                        }
                    }
                }

            } catch ( Exception e ) {
                logger.Error( "<緯度経度>と<平面直角座標>との排他入力ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }

            logger.Info( "END" );
        }
        ///******************************************
        /// <summary>
        /// 要素'予備'のﾁｪｯｸ
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckYobi( int intMedNo ) {
            logger.Info( "START" );
            try {
                string filename = "";
                string zumenkeshou;
                string zumenshu = string.Empty;
                string[] zumen_kankei_ninzui;
                // One-element buffer reused for each 予備 value, because BoFormatCheck and
                // ElementCheck are given one value at a time here.
                string[] emptyElementCheckList = new string[1];

                //図面情報要素群ﾘｽﾄ取得
                List<XElement> tempListZumen = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                for ( int i = 0; i < tempListZumen.Count; i++ ) {
                    //図面ﾌｧｲﾙ名取得
                    filename = XmlUtil.SelectNodesValue( tempListZumen[i], "図面ファイル名" )[0];   //図面ﾌｧｲﾙ名
                    if ( string.IsNullOrEmpty( filename.Trim() ) ) {
                        continue;
                    }

                    //図面種類取得
                    if ( filename.Length < 4 ) {
                        zumenkeshou = "";
                    } else {
                        // The drawing type is characters 3-4 of the file name, as in
                        // CheckIdoKdoXorZahyo. This table lists more types per work type, e.g. 001
                        // also covers PF, CS, DP and MC.
                        zumenkeshou = filename.Substring( 2, 2 );
                    }

                    bool flg = false;
                    zumenshu = string.Empty;
                    zumen_kankei_ninzui = XmlUtil.SelectNodesValue( tempListZumen[i], "対象工種-数値" );
                    //対象工種と図面種類との整合性チェック
                    switch ( zumen_kankei_ninzui[0] ) {
                        case "001":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( zumenkeshou ) ) {
                                zumenshu = "平面図";
                            } else if ( "PF".Equals( zumenkeshou ) ) {
                                zumenshu = "縦断図";
                            } else if ( "CS".Equals( zumenkeshou ) ) {
                                zumenshu = "横断図";
                            } else if ( "DP".Equals( zumenkeshou ) ) {
                                zumenshu = "排水系統図";
                            } else if ( "MC".Equals( zumenkeshou ) ) {
                                zumenshu = "マスカーブ";
                            } else {
                                flg = false;
                            }
                            break;
                        case "002":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( zumenkeshou ) ) {
                                zumenshu = "平面図";
                            } else if ( "DP".Equals( zumenkeshou ) ) {
                                zumenshu = "詳細平面図";
                            } else if ( "PF".Equals( zumenkeshou ) ) {
                                zumenshu = "縦断図";
                            } else if ( "CS".Equals( zumenkeshou ) ) {
                                zumenshu = "横断図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "003":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "PL".Equals( zumenkeshou ) ) {
                                zumenshu = "平面図";
                            } else if ( "PF".Equals( zumenkeshou ) ) {
                                zumenshu = "縦断図";
                            } else if ( "DP".Equals( zumenkeshou ) ) {
                                zumenshu = "詳細平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "004":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "GV".Equals( zumenkeshou ) ) {
                                zumenshu = "橋梁一般図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "005":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "PF".Equals( zumenkeshou ) ) {
                                zumenshu = "縦断図";
                            } else if ( "PP".Equals( zumenkeshou ) ) {
                                zumenshu = "坑門工平面図";
                            } else if ( "VP".Equals( zumenkeshou ) ) {
                                zumenshu = "坑門工一般図";
                            } else if ( "GE".Equals( zumenkeshou ) ) {
                                zumenshu = "非常駐車帯一般図";
                            } else if ( "GP".Equals( zumenkeshou ) ) {
                                zumenshu = "地質平面縦断図";
                            } else if ( "PT".Equals( zumenkeshou ) ) {
                                zumenshu = "平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "006":
                            flg = true;
                            if ( "PS".Equals( zumenkeshou ) ) {
                                zumenshu = "標識平面図";
                            } else if ( "US".Equals( zumenkeshou ) ) {
                                zumenshu = "市街地平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "007":
                            flg = true;
                            if ( "LC".Equals( zumenkeshou ) ) {
                                zumenshu = "位置図";
                            } else if ( "RS".Equals( zumenkeshou ) ) {
                                zumenshu = "路傍植栽平面図";
                            } else {
                                flg = false;
                            }
                            break;
                        case "008":
                            flg = true;
                            if ( "GP".Equals( zumenkeshou ) ) {
                                zumenshu = "地質平面図";
                            } else if ( "GF".Equals( zumenkeshou ) ) {
                                zumenshu = "地質縦断図";
                            } else {
                                flg = false;
                            }
                            break;
                        default:
                            flg = false;
                            break;
                    }

                    string[] yobi = XmlUtil.SelectNodesValue( tempListZumen[i], "その他/予備" ); //<図面情報><その他><予備>
                    int yobidataflg = 0; //ST、KP以外の予備の件数
                    for ( int j = 0; j < yobi.Length; j++ ) {
                        string shu;
                        // The first two characters decide the kind, case-sensitively. Entries
                        // shorter than two characters are treated as other text.
                        if ( yobi[j].Length < 2 ) {
                            shu = "";
                        } else {
                            shu = yobi[j].Substring( 0, 2 );
                        }
                        string yobiEa = yobi[j];
                        emptyElementCheckList[0] = yobiEa;

                        if ( flg ) {
                            if ( "ST".Equals( shu ) ) {
                                // An ST entry must be 22 characters (3099 otherwise) and then fit
                                // the position pattern (3100 otherwise). "STA1234+56.7-1234+56.7"
                                // is 22 characters and fits: STA, four digits, +, two digits, .,
                                // one digit, -, then the same shape again.
                                if ( !( yobiEa.Length == 22 ) ) {
                                    //---(3099+DRAWING.XML,1, [「ST」が22文字ではない], [予備],[終了])
                                    var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                                    ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3099", new string[] {
                                        filename
                                    } );
                                } else {
                                    // BoFormatCheck must return exactly 1, so its warning result 2
                                    // also counts as a failure here.
                                    if ( !( this.BoFormatCheck( emptyElementCheckList[0], "sSs,sTt,sAa,xNum,xNum,xNum,xNum,s+,xNum,xNum,s.,xNum,s-,xNum,xNum,xNum,xNum,s+,xNum,xNum,s.,xNum" ) == 1 ) ) {
                                        //---(3100+DRAWING.XML,1, [「ST」の書式誤り], [予備],[終了])
                                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3100", new string[] {
                                            filename, emptyElementCheckList[0]
                                        } );
                                    }
                                }
                            } else if ( "KP".Equals( shu ) ) {

                                // A KP entry must be 17 characters (3101 otherwise) and fit KP,
                                // three digits, '.', three digits, '-', three digits, '.', three
                                // digits (3102 otherwise), e.g. "KP123.456-123.456".
                                if ( !( yobiEa.Length == 17 ) ) {
                                    //---(3101+DRAWING.XML,1, [「KP」が17文字ではない], [予備],[終了])
                                    var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                                    ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3101", new string[] {
                                        filename
                                    } );
                                } else {
                                    if ( !( this.BoFormatCheck( emptyElementCheckList[0], "sKk,sPp,xNum,xNum,xNum,s.,xNum,xNum,xNum,s-,xNum,xNum,xNum,s.,xNum,xNum,xNum" ) == 1 ) ) {
                                        //---(3102+DRAWING.XML,1, [「KP」の書式誤り], [予備],[終了])
                                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3102", new string[] {
                                            filename, emptyElementCheckList[0]
                                        } );
                                    }
                                }

                            } else {
                                // On a drawing that needs ST/KP, any other entry is counted and
                                // checked as general text up to 254.
                                yobidataflg = yobidataflg + 1;
                                CheckUtil.ElementCheck( intMedNo, "DRAWING/DRAWING.XML", "図面情報/その他/予備", emptyElementCheckList, true, "ckReg", 0, 254 );
                            }
                        } else {
                            // Drawings outside the table only get the general text check on each
                            // 予備.
                            CheckUtil.ElementCheck( intMedNo, "DRAWING/DRAWING.XML", "図面情報/その他/予備", emptyElementCheckList, true, "ckReg", 0, 254 );
                        }
                    }
                    //ST、KPの予備が１件もない場合はエラー
                    if ( flg && yobi.Length == yobidataflg ) {
                        // Raised when every 予備 entry of a drawing that needs ST/KP is of the other
                        // kind. This includes a drawing with no 予備 at all, where both counts are
                        // 0; the message names the file and the drawing type.
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3098", new string[] {
                            filename,zumenshu
                        } );
                    }
                }
            } catch ( Exception e ) {
                logger.Error( "予備のﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }
        ///******************************************
        /// <summary>
        /// 要素の文字書式チェック
        /// </summary>
        /// <param name="strText">文字列内容</param>
        /// <param name="strFormat">文字形式</param>
        /// <returns>1:合（OK）, 0:否(NG), 2:警告</returns>
        ///******************************************
        public int BoFormatCheck( string strText, string strFormat ) {
            logger.Info( "START" );
            try {
                // A null text or a null format is accepted as 1 without any check.
                if ( strText == null || strFormat == null ) {
                    logger.Info( "END" );
                    return 1;
                }

                // An empty format also leaves ret at 1. Tokens are split on commas, so a comma can
                // never be a literal in a pattern.
                int ret = 1;
                // 文字書式ﾁｪｯｸ
                if ( !string.IsNullOrEmpty( strFormat ) ) {
                    // 1文字ごとの書式配列
                    string[] aryFormat = strFormat.Split(new Char[] { ',' });
                    string strTmp;
                    bool rtn;
                    bool flg;

                    // 引数の文字数と比較する
                    if ( aryFormat.Length != strText.Length ) {
                        // Text length must equal the token count because each token describes
                        // exactly one character. A five-character text against a four-token
                        // pattern fails at once with 0.
                        ret = 0;
                    } else {
                        for ( int i = 0; i < aryFormat.Length; i++ ) {
                            // １文字切り出し
                            strTmp = strText.Substring( i, 1 );
                            rtn = false;
                            flg = false;

                            // "00" accepts any character, and x0-x8 are short aliases of the named
                            // tokens paired with them.
                            if ( "00".Equals( aryFormat[i] ) ) {
                                rtn = true;
                            } else if ( "x0".Equals( aryFormat[i] ) || "xAlpha".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfAlphaLS( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x1".Equals( aryFormat[i] ) || "xNum".Equals( aryFormat[i] ) ) {
                                // 半角数値のみ（0～9）
                                if ( StringUtil.IsNumber( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x2".Equals( aryFormat[i] ) || "xLHan".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfString( strTmp ) ) {
                                    rtn = true;
                                }
                                // For xLHan a character passes if IsHalfString accepts it. flg
                                // marks a failing character that IsHalfAlphaLNSign also rejects,
                                // and that turns the result into the warning 2 instead of 0; xLAD
                                // does the same with IsHalfAlphaLDigits and IsHalfAlphaDigits.
                                if ( !StringUtil.IsHalfAlphaLNSign( strTmp ) ) {
                                    flg = true;
                                }
                            } else if ( "x3".Equals( aryFormat[i] ) || "xHan".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfString( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x4".Equals( aryFormat[i] ) || "xZen".Equals( aryFormat[i] ) ) {
                                // 全角
                                if ( StringUtil.IsFullString( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x5".Equals( aryFormat[i] ) || "xReg".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfFullString( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x6".Equals( aryFormat[i] ) || "xLAD".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfAlphaLDigits( strTmp ) ) {
                                    rtn = true;
                                }
                                if ( !StringUtil.IsHalfAlphaDigits( strTmp ) ) {
                                    flg = true;
                                }
                            } else if ( "x7".Equals( aryFormat[i] ) || "xDigit".Equals( aryFormat[i] ) ) {
                                // 半角数値
                                if ( StringUtil.IsDigit( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( "x8".Equals( aryFormat[i] ) || "xAD".Equals( aryFormat[i] ) ) {
                                if ( StringUtil.IsHalfAlphaLDigits( strTmp ) ) {
                                    rtn = true;
                                }
                            } else if ( aryFormat[i].Length >= 2 && "s".Equals( aryFormat[i].Substring( 0, 1 ) ) ) {
                                // 文字列比較
                                for ( int j = 1; j < aryFormat[i].Length; j++ ) {
                                    // A token starting with s lists the allowed literal characters
                                    // after the s: "sSs" accepts S or s, and "s." accepts only
                                    // '.'. A lone "s" is too short and fails the character, like
                                    // any unknown token.
                                    if ( aryFormat[i].Substring( j, 1 ).Equals( strTmp ) ) {
                                        rtn = true;
                                    }
                                }

                            }
                            // The first failing character decides the result and ends the scan, so
                            // later characters are not examined.
                            if ( !rtn ) {
                                if ( flg ) {
                                    ret = 2;
                                } else {
                                    ret = 0;
                                }
                                break;
                            }
                        }
                    }
                }
                logger.Info( "END" );
                // Returns 1 when all positions fit, 0 on a mismatch or a wrong length, and 2 for
                // the warning case.
                return ret;
            } catch ( Exception e ) {
                logger.Error( "<測地系>の整合性ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "文字列内容：" + strText );
                logger.Error( "文字形式：" + strFormat );
                throw;
            }
        }

        ///******************************************
        /// <summary>
        /// 平面直角座標の文字書式チェック
        /// </summary>
        /// <param name="strZahyou">平面直角座標文字</param>
        /// <param name="blnMode">モードフラグ（true ⇒ Y座標、false ⇒ X座標）</param>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void CheckZahyou( string strZahyou, bool blnMode, int intMedNo ) {
            logger.Info( "START" );
            try {
                // Y座標／X座標チェック用Dictionary
                Dictionary<bool, string> dicZhn = new Dictionary<bool, string>() {
                        { true, "基準点情報平面直角座標Y座標" },
                        { false, "基準点情報平面直角座標X座標" }
                };

                // Dictionaryから要素名取得処理
                string itemName;
                // TryGetValue always finds a name because both bool keys are present: true selects
                // the Y-coordinate element name and false the X.
                dicZhn.TryGetValue( blnMode, out itemName );

                // A null coordinate is tested as an empty string. Any value StringUtil.IsReal
                // rejects gives 3096 with the element name and an empty second parameter.
                if ( !StringUtil.IsReal( strZahyou ?? "" ) ) {
                    //---(3096+DRAWING.XML,1, [平面直角座標の数値書式], [要素名])
                    var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                    ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3096", new string[] {
                        itemName,""
                    } );
                }
            } catch ( Exception e ) {
                logger.Error( "平面直角座標のﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "平面直角座標：" + strZahyou );
                logger.Error( "モードフラグ：" + blnMode.ToString() );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// 図面ﾌｧｲﾙ名重複チェック
        /// </summary>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void RepeatCheckDrwFile( int intMedNo ) {
            logger.Info( "START" );
            try {
                int cnt;
                string[] checkbaseList = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面ファイル名" );
                // Both arrays hold the same 図面ファイル名 list. The comparison is ordinal and
                // case-sensitive, unlike the sub-folder duplicate check.
                string[] checkbaseListZumenfile = XmlUtil.GetElement( XmlUtil.vntDoc, "図面情報/図面ファイル名" );
                for ( int i = 0; i < checkbaseList.Length; i++ ) {
                    cnt = 0;
                    for ( int j = 0; j < checkbaseListZumenfile.Length; j++ ) {

                        if ( string.Equals( checkbaseList[i], checkbaseListZumenfile[j] ) ) {
                            cnt++;
                        }
                    }
                    // Array.IndexOf gives the first position of the name, so each duplicated name
                    // is reported once, at its first occurrence. Example ["A","B","A"]: index 0
                    // has cnt 2 and IndexOf 0, so it is reported; index 2 has IndexOf 0 and is
                    // skipped.
                    if ( cnt > 1 && Array.IndexOf( checkbaseList, checkbaseList[i] ) == i ) {
                        //---(3104+DRAWING.XML／[同一図面ﾌｧｲﾙ存在],1, [DRAWING/図面情報/図面ファイル名], [図面名])
                        var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                        ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3104", new string[] {
                            checkbaseList[i]
                        } );
                    }
                }
            } catch ( Exception e ) {
                logger.Error( "図面ﾌｧｲﾙ名重複ﾁｪｯｸでエラーが発生しました。" + e );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }

        ///******************************************
        /// <summary>
        /// 図面情報ﾘｽﾄ取得処理
        /// </summary>
        /// <param name="strDrawingPath">対象ﾌｫﾙﾀﾞのﾊﾟｽ</param>
        /// <param name="intMedNo">メディア番号</param>
        ///******************************************
        public void GetDrawInfo( string strDrawingPath, int intMedNo ) {
            logger.Info( "START" );
            try {
                // Reloads DRAWING.XML into XmlUtil.vntDoc, which DrawingElementCheck had already
                // loaded, so the collected info comes from a fresh parse. A parse failure is
                // reported and nothing is collected.
                bool blnParser = XmlUtil.DocLoad( strDrawingPath + "\\" + "DRAWING.XML" );
                if ( !blnParser ) {
                    ComUtil.OutPut( intMedNo, "DRAWING\\DRAWING.XML", "XML構文", XmlUtil.strMsg, "　", Constant.MsgErrXmlPS, 2 );
                    return;
                }

                //図面情報要素群ﾘｽﾄ取得
                List<XElement> zumenlist = XmlUtil.GetElementsByTagName( XmlUtil.vntDoc, "図面情報" );
                // yoryoKijun is compared numerically with DenshiyouryouStandard1: equal admits
                // .P21 and .DWG drawings, greater admits only .DWG, and lower admits every
                // extension.
                int tDenshiyouryouStandard = int.Parse( BaseProperty.yoryoKijun );
                //ファイル数分回して図面情報を取得していく
                for ( int i = 0; i < zumenlist.Count; i++ ) {
                    string[] filename = XmlUtil.SelectNodesValue( zumenlist[i], "図面ファイル名" );
                    // P21,DWGのみ対象
                    if ( tDenshiyouryouStandard == int.Parse( Constant.DenshiyouryouStandard1 ) )
                        if ( !".P21".Equals( Path.GetExtension( filename[0] ).ToUpper( new CultureInfo( "ja-JP", false ) ) ) &&
                            !".DWG".Equals( Path.GetExtension( filename[0] ).ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                            continue;
                        }
                    // DWGのみ対象
                    if ( tDenshiyouryouStandard > int.Parse( Constant.DenshiyouryouStandard1 ) )
                        if ( !".DWG".Equals( Path.GetExtension( filename[0] ).ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                            continue;
                        }
                    DrawingInfoProperty objDrawingInfo = new DrawingInfoProperty();
                    if ( filename.Length != 0 ) {
                        //フォルダ名を初期化
                        objDrawingInfo.HeaderFolderName = "DRAWING";
                        //電子納品要領
                        if ( tDenshiyouryouStandard > int.Parse( Constant.DenshiyouryouStandard1 ) ) {
                            // ApplyPoint follows the same comparison, with one label each for
                            // above, equal to and below DenshiyouryouStandard1.
                            objDrawingInfo.ApplyPoint = "NEXCO201709C";
                        } else {
                            if ( tDenshiyouryouStandard == int.Parse( Constant.DenshiyouryouStandard1 ) ) {
                                objDrawingInfo.ApplyPoint = "NEXCO201507C";
                            } else {
                                objDrawingInfo.ApplyPoint = "JH200504C";
                            }
                        }

                        objDrawingInfo.ParentFolder = strDrawingPath;

                        // 図面ﾌｧｲﾙ名の先頭文字は"C"であること
                        if ( tDenshiyouryouStandard > int.Parse( Constant.DenshiyouryouStandard1 ) && filename[0].Length > 0 &&
                            !"C".Equals( filename[0].Substring( 0, 1 ).ToUpper( new CultureInfo( "ja-JP", false ) ) ) ) {
                            // Above the standard, a file name whose first character is not C in
                            // either case is reported as 3230 and left out of the list.
                            var strNo2 = ComUtil.SetPathEcd14( Constant.SearchKindFile, "DRAWING/DRAWING.XML", "1" );
                            ComUtil.ErrOutPut( intMedNo, "DRAWING/DRAWING.XML", strNo2 + "3230", new string[] { filename[0] } );
                            continue;
                        }
                        objDrawingInfo.FileName = filename[0];

                        // Optional values are copied only when present, and missing elements leave
                        // the property at its default.
                        string[] ds = XmlUtil.SelectNodesValue( zumenlist[i], "縮尺" );
                        if ( ds.Length != 0 ) {
                            objDrawingInfo.ScaleSize = ds[0];
                        }
                        string[] folderName = XmlUtil.SelectNodesValue( zumenlist[i], "格納サブフォルダ" );
                        if ( folderName.Length != 0 ) {
                            objDrawingInfo.FolderName = folderName[0];
                        }

                        string[] Cklist = XmlUtil.SelectNodesValue( zumenlist[i], "対象工種-数値" );
                        if ( Cklist.Length != 0 ) {
                            objDrawingInfo.Kousyu = Cklist[0];
                        }

                        string[] Cklist1 = XmlUtil.SelectNodesValue( zumenlist[i], "追加図面種類/追加図面種類-略語" );
                        if ( Cklist1.Length != 0 ) {
                            objDrawingInfo.AddKousyu = Cklist1[0];
                        }
                        //新規レイヤ
                        string[] layerRyaku = XmlUtil.SelectNodesValue( zumenlist[i], "その他/新規レイヤ/新規レイヤ-略語" );
                        string[] layerGaiyou = XmlUtil.SelectNodesValue( zumenlist[i], "その他/新規レイヤ/新規レイヤ-概要" );
                        List<Layer> layerlist = new List<Layer>();
                        // Layers pair 略語 and 概要 by position. A 略語 with no 概要 at the same index
                        // keeps Gaiyou unset, and surplus 概要 values are dropped.
                        for ( int j = 0; j < layerRyaku.Length; j++ ) {
                            Layer layer = new Layer();
                            layer.Ryaku = layerRyaku[j];
                            if ( layerGaiyou.Length > j ) {
                                layer.Gaiyou = layerGaiyou[j];
                            }
                            layerlist.Add( layer );
                        }
                        objDrawingInfo.NewLayer = layerlist.ToArray();
                        //読み取り専用属性が付いている場合は解除する_ここから

                        string path = objDrawingInfo.ParentFolder + "\\" + objDrawingInfo.FolderName + "\\" + objDrawingInfo.FileName;
                        // The drawing at ParentFolder\FolderName\FileName loses its read-only
                        // attribute. Setting FileAttributes.Normal also clears any other
                        // attributes the file had.
                        if ( File.Exists( path ) ) {
                            if ( ( File.GetAttributes( path ) & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly ) {
                                File.SetAttributes( path, FileAttributes.Normal );
                            }
                        }

                        //読み取り専用属性が付いている場合は解除する_ここまで
                    } else {
                        // Entries with no file name are skipped. Accepted ones are appended to
                        // BaseProperty.xmlFileProperty.ListDrwInfo, which this method never
                        // clears, so each call adds further entries.
                        continue;
                    }

                    //図面情報の値をオブジェクトに格納
                    BaseProperty.xmlFileProperty.ListDrwInfo.Add( objDrawingInfo );
                }

            } catch ( Exception e ) {
                logger.Error( "図面情報ﾘｽﾄ取得処理でエラーが発生しました。" + e );
                logger.Error( "チェック対象フォルダパス：" + strDrawingPath );
                logger.Error( "メディア番号：" + intMedNo.ToString() );
                throw;
            }
            logger.Info( "END" );
        }
    }
}
