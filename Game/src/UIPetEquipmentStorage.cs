/// <summary>
/// Item storage grid whose storage is exposed as an InventoryStorage.
/// </summary>
public class UIPetEquipmentStorage : UIItemStorage
{
    InventoryStorage InvStorage { get { return (InventoryStorage)storage; } }

    public void Start()
    {
    }
}
