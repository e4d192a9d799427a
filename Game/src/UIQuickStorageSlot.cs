/// <summary>
/// Storage slot that binds itself at Start to entry SlotIndex of its storage.
/// </summary>
public class UIQuickStorageSlot : UIStorageSlot {

    public int SlotIndex;
    public ItemStorage storage;

    public override void Start()
    {
        base.Start();

        Bind(storage[SlotIndex]);
    }
}
