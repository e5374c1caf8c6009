/*
 * shell32 の代わり（Linux の mono で動かすための stand-in）。
 * Windows の shell32.dll は無いので、SelectMedia が呼ぶ SHGetStockIconInfo だけを持ち、
 * アイコンなし（E_FAIL、構造体はそのまま）で答える。ビルドで libshell32.so として exe の横に作る。
 */
int SHGetStockIconInfo(unsigned int siid, unsigned int flags, void *info)
{
    (void)siid;
    (void)flags;
    (void)info;
    return (int)0x80004005;
}
