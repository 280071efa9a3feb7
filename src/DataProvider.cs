/*
 * Builds a fresh item dictionary for each category, keyed by the item id string. Every entry uses
 * CurrencyType.Default and 0 as the fourth constructor argument. In every method, ids "0" to "2"
 * pass false as the last argument and all higher ids pass true. Each call creates new BaseItem
 * objects, so a change a caller makes to one returned dictionary does not reach the result of any
 * other call.
 */
using System.Collections.Generic;


public static class DataProvider
{
    /// <summary>
    /// Nine entries, ids "0" to "8", each labelled "Blushon"; in this and every other method the
    /// key equals the id passed to BaseItem.
    /// </summary>
    public static Dictionary<string, BaseItem> GetBlushonDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        // Dictionary.Add throws ArgumentException on a repeated key, so a copied line whose id is
        // left unchanged fails at run time instead of replacing the earlier entry.
        newDict.Add("0", new BaseItem("0", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Blushon", BaseItem.CurrencyType.Default, 0, false));
        // From id "3" on, the last argument is true; ids "0" to "2" are the only false ones, and
        // each method below repeats this split.
        newDict.Add("3", new BaseItem("3", "Blushon", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Blushon", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Blushon", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Blushon", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Blushon", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Blushon", BaseItem.CurrencyType.Default, 0, true));

        // The caller gets the new dictionary; reading a key not added above, such as "9" here,
        // through the indexer throws KeyNotFoundException.
        return newDict;
    }

    /// <summary>
    /// Eight entries, ids "0" to "7", labelled "Eye Shadow"; one fewer than the blush list.
    /// </summary>
    public static Dictionary<string, BaseItem> GetEyeShadowDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Eye Shadow", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Eye Shadow", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Eye Shadow", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Eye Shadow", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Eye Shadow", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Eye Shadow", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Eye Shadow", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Eye Shadow", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Eight entries, ids "0" to "7", labelled "Lips", with the same false/true split at id "3".
    /// </summary>
    public static Dictionary<string, BaseItem> GetLipsDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Lips", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Lips", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Lips", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Lips", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Lips", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Lips", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Lips", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Lips", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Eight entries, ids "0" to "7", labelled "Lens".
    /// </summary>
    public static Dictionary<string, BaseItem> GetLensDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Lens", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Lens", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Lens", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Lens", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Lens", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Lens", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Lens", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Lens", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Ten entries, ids "0" to "9", labelled "Dress"; ids "3" to "9" take true.
    /// </summary>
    public static Dictionary<string, BaseItem> GetDressesDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Dress", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Dress", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Dress", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Dress", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Dress", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Ten entries, ids "0" to "9", labelled "Ear Rings".
    /// </summary>
    public static Dictionary<string, BaseItem> GetEarRingsDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Ear Rings", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Ear Rings", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Ear Rings", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Ear Rings", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Ten entries, ids "0" to "9", labelled "Hairs".
    /// </summary>
    public static Dictionary<string, BaseItem> GetHairsDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Hairs", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Hairs", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Hairs", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Thirteen entries, ids "0" to "12", the largest list here; because the keys are strings, an
    /// ordinal sort puts "10", "11" and "12" before "2".
    /// </summary>
    public static Dictionary<string, BaseItem> GetMiscDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Misc", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Misc", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Misc", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("10", new BaseItem("10", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("11", new BaseItem("11", "Misc", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("12", new BaseItem("12", "Misc", BaseItem.CurrencyType.Default, 0, true));


        return newDict;
    }

    /// <summary>
    /// Ten entries, ids "0" to "9", labelled "Necklace".
    /// </summary>
    public static Dictionary<string, BaseItem> GetNecklaceDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Necklace", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Necklace", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Necklace", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Necklace", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Necklace", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }

    /// <summary>
    /// Ten entries, ids "0" to "9", labelled "Shoes".
    /// </summary>
    public static Dictionary<string, BaseItem> GetShoesDictionary()
    {
        Dictionary<string, BaseItem> newDict = new Dictionary<string, BaseItem>();

        newDict.Add("0", new BaseItem("0", "Shoes", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("1", new BaseItem("1", "Shoes", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("2", new BaseItem("2", "Shoes", BaseItem.CurrencyType.Default, 0, false));
        newDict.Add("3", new BaseItem("3", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("4", new BaseItem("4", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("5", new BaseItem("5", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("6", new BaseItem("6", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("7", new BaseItem("7", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("8", new BaseItem("8", "Shoes", BaseItem.CurrencyType.Default, 0, true));
        newDict.Add("9", new BaseItem("9", "Shoes", BaseItem.CurrencyType.Default, 0, true));

        return newDict;
    }
}
