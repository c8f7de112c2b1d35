/*
 * Holds two drink type codes and one topping code. The hint classes build one with all three set
 * to None.
 */
using UnityEngine;

public class DrinkInfo
{
    public int drinkType1;      // ドリンクタイプ1
    public int drinkType2;      // ドリンクタイプ2
    public int drinkTopping;    // トッピング

    public DrinkInfo(int _type1, int _type2, int _topping)
    {
        drinkType1          = _type1;
        drinkType2          = _type2;
        drinkTopping        = _topping;
    }
}
