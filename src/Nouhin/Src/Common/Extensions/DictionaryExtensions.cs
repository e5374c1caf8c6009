/*
 * Adds a get-or-add lookup to IDictionary: a missing key is first stored with the given default,
 * then read back from the dictionary.
 */
using System.Collections.Generic;

namespace Nouhin.Src.Common.Extensions
{
  public static class DictionaryExtensions
  {

    /// <summary>
    /// Dictionaryから値を取得する。
    /// 対象のKeyが存在しない場合はデフォルト値をセットして返す
    /// </summary>
    /// <typeparam name="TKey">キーの型</typeparam>
    /// <typeparam name="TValue">値の型</typeparam>
    /// <param name="source">対象Dictionary</param>
    /// <param name="key">キー</param>
    /// <param name="defaultValue">デフォルト値</param>
    /// <returns>値</returns>
    public static TValue TryGetValueEx<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue defaultValue)
    {
      // A null source becomes a local dictionary, so defaultValue is returned but kept nowhere the
      // caller can see.
      if (source == null)
      {
        source = new Dictionary<TKey, TValue>();
      }

      if (!source.ContainsKey(key))
      {
        source[key] = defaultValue;
      }

      return source[key];
    }
  }
}
