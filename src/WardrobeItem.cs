// Wardrobe item.cs
//
// Object for cosmetic items that can be displayed on the player,
// with icons, associated stat boosts, etc

[System.Serializable]
public class WardrobeItem
{
    public int ID;
    public WardrobeType wardrobeType;
    public string name;
    public string description;
    public string unlockToolTip;
    public string icon;

    // These optionally contribute to the player's numeric RPG stats
    public float buffAttack;
    public float buffDefense;
    public float buffCritical;
    public float buffHPMax;

    // possible wardrobe slots
    public enum WardrobeType
    {
        /// <summary>
        /// Unity serializes enums as their integer values (body 0, head 1, accessory 2), so
        /// reordering changes the slots of saved items.
        /// </summary>
        body,
        head,
        accessory
    };
}
