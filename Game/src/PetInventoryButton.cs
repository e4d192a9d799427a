/*
 * A button for one pet type that shows the pet's name and opens its inventory. Awake finds
 * PetNames on the object tagged Tools and registers this button as the current one. OnEnable asks
 * for a pet name once per character and type. A click sets PetNames.current and currentPetButton
 * before opening the inventory dialog. OnExitSave applies a rename and refreshes the label.
 */
using UnityEngine;
using System.Collections;

using static Helper;

public class PetInventoryButton : MonoBehaviour
{
    public PetNames.Type       type;
    public InventoryStorage    petInventory;
    public PetEquipmentStorage petEquipment;

    public UILabel             nameLabel;
    
    PetNames                   petNames;

    void Awake()
    {
        petNames = GameObject.FindWithTag( "Tools" ).GetComponent<PetNames>();
        PetNames.currentPetButton = this;
    }

    void OnEnable()
    {
        // The "<type>_Rename" flag is set before the panel opens, so the naming prompt appears
        // only once per character and pet type.
        if( CharPrefs.Current().GetInt(type + "_Rename", 0) == 0 ) {
            CharPrefs.Current().SetInt(type + "_Rename", 1);

            PetNames.current = type;
            Inventory.Instance.ShowPetNamePanel();
        }
    }

    IEnumerator Start()
    {
        ReloadNames();
        
        yield return new WaitForEndOfFrame();

        // Runs at the end of the first frame, after the names have been loaded.
        Inventory.Instance.petLockedRows.Init( GetComponent<PetExperience>(), petInventory );
    }
    
    void OnClick()
    {
        Debug.Log( "Opening " + nameLabel.text + " Inventory" );

        var tool = GameObject.FindGameObjectWithTag( "Weapon" );
        // Clicks are ignored while an active object tagged Weapon exists; OnClickMounted skips
        // this check.
        if( tool != null && tool.active ) {
            return; 
        }

        PetNames.current = type;
        PetNames.currentPetButton = this;

        var inventory = Inventory.Instance;
        inventory.petNameWindowLabel.text = PetNames.GetPetName( type );
        inventory.petNameInvLabel.text = PetNames.GetPetName( type );

        inventory.ShowPetInventoryDialog( petInventory, petEquipment );
    }

    void OnClickMounted()
    {
        Debug.Log( "Opening " + nameLabel.text + " Inventory" );

        PetNames.current = type;
        PetNames.currentPetButton = this;

        var inventory = Inventory.Instance;
        inventory.petNameWindowLabel.text =  PetNames.GetPetName( type );
        inventory.petNameInvLabel.text =  PetNames.GetPetName( type );

        inventory.ShowPetInventoryDialog( petInventory, petEquipment );
    }
    
    void OnExitSave()
    {
        petNames.OnChangePetName();
        ReloadNames();
    }
    
    void OnExit()
    {
        Inventory.Instance.GameMode();
    }

    public void ReloadNames()
    {
        nameLabel.text = PetNames.GetPetName( type );
    }

    
}
