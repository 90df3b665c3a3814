/*
 * Implements an SQL LIKE or NOT LIKE test. The constructor splits the pattern from the second
 * parameter into literal pieces and tags each with where it must match: the whole string, the
 * start, after the previous piece, or the end. AsBoolean matches those pieces in order against the
 * first parameter's string. '%' separates pieces, '_' matches any one character, and an optional
 * escape character from a third parameter makes a following wildcard literal. SQLPos is the shared
 * search; its Start argument carries the end of one match into the search for the next.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Lorbefen.MediaGis.Core.Expressions
{
  /// <summary>
  /// One literal piece of a pattern: the text to find, where it must match, and whether the
  /// wildcard that closed it was '_' (OnlyUnderscores) or '%' (ContainsPersSym); a piece that ends
  /// the pattern keeps the default LikeCode.
  /// </summary>
  public class LikeItem
  {
    public string LikeText;
    public LikePos LikePos;
    public LikeCode LikeCode;

    public LikeItem() { }
  }

  /// <summary>
  /// Ordered pieces of one pattern; Add appends an empty item for the caller to fill, so item order
  /// follows the pattern from left to right.
  /// </summary>
  public class LikeList
  {
    public int Count { get { return fItems.Count; } }
    public LikeItem this[int index] { get { return (LikeItem)fItems[index]; } }

    public LikeItem Add()
    {
      LikeItem item = new LikeItem();
      fItems.Add(item);

      return item;
    }

    public void Clear()
    {
      fItems.Clear();
    }

    public void Delete(int index)
    {
      fItems.RemoveAt(index);
    }

    private List<LikeItem> fItems = new List<LikeItem>();
  }

  public class SQLLikeExpr : Function
  {
    /// <summary>
    /// Set for NOT LIKE; AsBoolean inverts its final result.
    /// </summary>
    private bool IsNotLike;
    private LikeList LikeList = new LikeList();

    /// <summary>
    /// Finds Substr in Str from Start, with '_' matching any one character. On a hit Start is
    /// moved past the end of the match; on a miss Int32.MinValue is returned.
    /// </summary>
    private int SQLPos(ref Int32 Start, string Substr, string Str)
    {
      Int32 i, d, j, Len, SubLen;

      int Result = Int32.MinValue;
      Len = Str.Length;
      SubLen = Substr.Length;
      if (Len == 0 || SubLen == 0 || SubLen > Len)
        return Result;
      // The IndexOf path is taken only for a search from position 0 with no '_'; every other
      // search tries each start position character by character, e.g. Substr "a_c" in "xabc" from
      // 0 agrees at i = 1 on all three positions, so Start becomes 4 and 1 is returned.
      if (Start == 0 && Substr.IndexOf("_") < 0)
      {
        Result = Str.IndexOf(Substr);
        if (Result >= 0)
          Start = Result + Substr.Length;
      }
      else
      {
        for (i = Start; i < Len; i++)
        {
          d = 0;
          j = 0;
          for (bool _loop = true; _loop && (i + j < Len && j < SubLen && (Substr[j] == '_' || Str[i + j] == Substr[j])); j++)
            d++;
          if (d == SubLen)
          {
            Start = i + Substr.Length;
            return i;
          }
        }
      }
      if (Result >= 0) return Result;
      else return Int32.MinValue;
    }

    public SQLLikeExpr(ParameterCollection Parameters, bool isNotLike)
      : base(Parameters)
    {
      LikeList = new LikeList();
      IsNotLike = isNotLike;
      string Str;
      Int32 i, cntPers;
      char PrevChar, EscChar;
      bool isWildcard;
      LikeItem item;

      EscChar = ParameterCount > 2 && Param(2).AsString.Length > 0 ? Param(2).AsString[0] : '\0';
      Str = Param(1).AsString;
      // An empty pattern, or one with neither '%' nor '_', becomes a single None item that
      // AsBoolean compares whole and case-sensitively with the tested string.
      if (Str.Length == 0 || (Str.IndexOf("%") < 0 && Str.IndexOf("_") < 0))
      {
        item = LikeList.Add();
        item.LikeText = Str;
        item.LikePos = LikePos.None;
        return;
      }

      // The scan stops at the first '%', so OnlyUnderscores reports only '_' characters before it;
      // the escape character plays no part in this check.
      bool OnlyUnderscores = false;
      bool HasPers = false;
      for (i = 0; i < Str.Length; i++)
      {
        if (Str[i] == '%')
        {
          HasPers = true;
          break;
        }
        if (Str[i] == '_')
          OnlyUnderscores = true;
      }

      // Only '_' wildcards: the escape characters are dropped as below, and the whole pattern is
      // matched from the start and must equal the text length.
      if (OnlyUnderscores && !HasPers)
      {
        item = LikeList.Add();
        item.LikeText = EscChar == '\0' ? Str : Str.Replace(EscChar.ToString(), String.Empty);
        item.LikePos = LikePos.Left;
        item.LikeCode = LikeCode.OnlyUnderscores;
        return;
      }

      // General split: every unescaped wildcard closes the literal collected so far. A literal
      // closed by the first wildcard starts the pattern and becomes Left, literals closed by later
      // wildcards become Middle, and escape characters are never appended. Example with no escape:
      // "ab%cd%ef" gives Left "ab", Middle "cd", Right "ef"; "%ab" gives only Right "ab", since
      // the leading '%' closes an empty literal.
      StringBuilder sb = new StringBuilder(8192);
      i = 0;
      cntPers = 0;
      PrevChar = '\0';
      for (i = 0; i < Str.Length; i++)
      {
        isWildcard = Str[i] == '%' && (EscChar == '\0' || PrevChar != EscChar) ||
          Str[i] == '_' && PrevChar != EscChar;
        if (isWildcard)
        {
          if (sb.Length > 0)
          {
            if (cntPers == 0)
            {
              item = LikeList.Add();
              item.LikeText = sb.ToString();
              item.LikePos = LikePos.Left;
              item.LikeCode = Str[i] == '_' ? LikeCode.OnlyUnderscores : LikeCode.ContainsPersSym;
            }
            else
            {
              item = LikeList.Add();
              item.LikeText = sb.ToString();
              item.LikePos = LikePos.Middle;
              item.LikeCode = Str[i] == '_' ? LikeCode.OnlyUnderscores : LikeCode.ContainsPersSym;
            }
          }
          // cntPers counts every wildcard, even one that closed an empty literal, so any text
          // after the first wildcard becomes Middle or Right.
          sb = new StringBuilder();
          cntPers++;
        }
        else if (EscChar == '\0' || Str[i] != EscChar) sb.Append(Str[i]);
        PrevChar = Str[i];
      }
      // Text after the last wildcard must end the tested string.
      if (sb.Length > 0)
      {
        item = LikeList.Add();
        item.LikePos = LikePos.Right;
        item.LikeText = sb.ToString();
      }
    }

    /// <summary>
    /// Param(0) is the tested string. k is a cursor shared by all pieces: each hit moves it past
    /// the match, so Middle and Right pieces must lie after the earlier ones. Every piece is tested
    /// and counted, and the result is true only when all of them matched.
    /// </summary>
    public override bool AsBoolean
    {
      get
      {
        int i, j, k, l;
        LikeItem item;
        string s;
        bool found;
        bool result = false;

        s = Param(0).AsString;
        k = 0;
        // A lone OnlyUnderscores item must match at position 0 and cover the whole string, e.g.
        // "a_c" against "abc" matches at 0 with both lengths 3, giving true, while against "abcd"
        // the lengths differ, giving false.
        if (LikeList.Count == 1)
        {
          item = LikeList[0];
          if (item.LikeCode == LikeCode.OnlyUnderscores)
          {
            StringBuilder sb = new StringBuilder(item.LikeText, 8192);
            found = SQLPos(ref k, sb.ToString(), s) == 0;
            if (found && sb.Length != s.Length)
              found = false;
            result = found;
            if (IsNotLike) result = !result;
            return result;
          }
        }
        j = 0;
        found = false;
        for (i = 0; i < LikeList.Count; i++)
        {
          item = LikeList[i];

          StringBuilder sb = new StringBuilder(item.LikeText, 8192);

          switch (item.LikePos)
          {
            case LikePos.None: found = String.Compare(s, sb.ToString(), false) == 0; break;
            // Must match at position 0; an OnlyUnderscores piece gets its closing '_' back and
            // must then be as long as the whole string.
            case LikePos.Left:
              k = 0;
              if (item.LikeCode == LikeCode.OnlyUnderscores) sb.Append('_');
              found = SQLPos(ref k, sb.ToString(), s) == 0;
              if (found && (item.LikeCode == LikeCode.OnlyUnderscores) && sb.Length != s.Length)
                found = false;
              break;
            // Searched from where the previous piece ended; the hit moves k on for the next piece.
            case LikePos.Middle:
              found = SQLPos(ref k, sb.ToString(), s) >= 0;
              break;
            case LikePos.Right:
              // l is the only start that puts the piece flush with the string's end, and it must
              // not lie before k or the piece would overlap an earlier match, e.g. "ab%cd%ef"
              // against "abXcdYef": Left leaves k = 2, Middle finds "cd" at 3 and leaves k = 5,
              // then Right "ef" needs l = 8 - 2 = 6, which is not before k.
              l = s.Length - sb.Length;
              if (k <= l)
              {
                k = l;
                if (item.LikeCode == LikeCode.OnlyUnderscores) sb.Insert(0, '_');
                found = SQLPos(ref k, sb.ToString(), s) == l;
                if (found && (item.LikeCode == LikeCode.OnlyUnderscores) && sb.Length != s.Length)
                  found = false;
              }
              else
                found = false;
              break;
          }; //switch

          if (found)
            j++;
        }
        result = (j == LikeList.Count);
        if (IsNotLike) result = !result;
        return result;
      }
    }

    public override ExpressionType ExpressionType { get { return ExpressionType.Boolean; } }
  }
}
