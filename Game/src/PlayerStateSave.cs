/*
 * Loads and periodically saves player and world state. Start launches a load deferred to the end
 * of the first frame, an autosave loop and a battery watcher. SaveCharacterData writes tilt
 * calibration to PlayerPrefs, then saves terrain, experience, distance, stats, time, last
 * position, plants, quests and CharPrefs. The saving flag blocks repeat saves for five seconds,
 * and isPaused stops saves while the app is paused or unfocused.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.quavarex.i18n;
using Blocksters.Terrain.chunk;

public class PlayerStateSave : MonoBehaviour
{
    public Transform player;
    public TouchLook[] touchLook;
    public TerrainLoader terrain;
    public StatsCollector stats;
    public DayTimeManager time;
    public GameSettings settings;
    public Inventory inventory;
    public TerrainAwareSpawner playerSpawner;

    public event Action<PlayerStateSave> OnSaving;

    bool isPaused;
    /// <summary>
    /// True from the start of a save until UnlockSave clears it five seconds later.
    /// </summary>
    bool saving;

    public bool autoSave = true;
    public float saveEvery = 300;

    Vector3 pos;

    IEnumerator UnlockSave() {
        yield return new WaitForSeconds(5);
        saving = false;
    }

    void OnApplicationFocus(bool hasFocus) {
        isPaused = !hasFocus;
    }

    void OnApplicationPause(bool pauseStatus) {
        isPaused = pauseStatus;
    }

    void Start() {
        StartCoroutine(Load());
        StartCoroutine(AutoSave());
        StartCoroutine(BatteryState());
    }

    IEnumerator Load() {
		yield return new WaitForEndOfFrame();
        LoadCharacterData();
        inventory.playerLockedRows.Init(GetComponent<Experience>());
	}

    public void StopCoroutines() {
        StopAllCoroutines();
    }

    /// <summary>
    /// Every 5 seconds, when the battery state is known: at or below 5% it warns and exits after 15
    /// seconds. At or below 10% it warns and then waits 30 seconds more, so the warning repeats
    /// roughly every 35 seconds.
    /// </summary>
    IEnumerator BatteryState() {
        while(true) {
            yield return new WaitForSeconds(5);
            if(SystemInfo.batteryStatus != BatteryStatus.Unknown && SystemInfo.batteryLevel != -1) {
                if(SystemInfo.batteryLevel <= 0.05f) {
                    Notify.Notification(T.UI("Critical battery power, the game will automatically quit in 15 seconds"), Color.red, 2);
                    yield return new WaitForSeconds(15);
                    inventory.ExitToDesctop();
                } else if(SystemInfo.batteryLevel <= 0.1f) {
                    Notify.Notification(T.UI("Low battery power"), Color.red, 2);
                    yield return new WaitForSeconds(30);
                }
            }
        }
    }

    IEnumerator AutoSave() {
        while (true) {
            // The interval comes from PlayerPrefs "Save Every" (default 300 s) and is read on each
            // pass, so a changed setting applies from the next cycle.
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("Save Every", 300));
            if (autoSave && !isPaused && !saving) {
                Debug.Log("Saving character data");
                // BroadcastMessage reaches SaveCharacterData on this object and its children, so
                // the isPaused and saving guards still apply.
                BroadcastMessage("SaveCharacterData");
            }
        }
    }

    void OnApplicationQuit() {
        Debug.Log("Saving character data");
        BroadcastMessage("SaveCharacterData");
        // CharPrefs is saved here even when the broadcast save was skipped by its guards.
        CharPrefs.Current().Save();
    }

    public void SaveCharacterData() {
        if (isPaused || saving) {
            return;
        }

        saving = true;
        if (OnSaving != null) {
            // OnSaving listeners run before any data is written.
            OnSaving(this);
        }

        GameObject mainObj = GameObject.FindWithTag("Player");
        Experience experience = mainObj.GetComponent<Experience>();
        TouchControl tilt = mainObj.GetComponent<TouchControl>();
        DistanceCounter distance = mainObj.GetComponent<DistanceCounter>();

        PlayerPrefs.SetFloat("Tilt Calibrate X", tilt.tilt.calibrate.x);            
        PlayerPrefs.SetFloat("Tilt Calibrate Y", tilt.tilt.calibrate.y);
        PlayerPrefs.SetFloat("Tilt Calibrate Z", tilt.tilt.calibrate.z);

        terrain.Save();

        experience.Save();
        distance.Save();
        stats.Save();
        SaveTime();
        playerSpawner.SaveLastPos();
        GrowingPlant.SaveData();

        if(QuestManager.instance != null) {
            QuestManager.instance.Save();
        }

        Notify.Notification(T.UI("Saving..."), Color.green, 2);
        CharPrefs.Current().Save();

        StartCoroutine(UnlockSave());

        Debug.Log("Saved Succesfully");
    }

    public void LoadCharacterData() {
        LoadTime();

        //Load Tilt Calibration
        GameObject mainObj = GameObject.FindWithTag("Player");
        TouchControl tilt = mainObj.GetComponent<TouchControl>();

        tilt.tilt.calibrate.x = PlayerPrefs.GetFloat("Tilt Calibrate X", 0);
        tilt.tilt.calibrate.y = PlayerPrefs.GetFloat("Tilt Calibrate Y", 0);
        tilt.tilt.calibrate.z = PlayerPrefs.GetFloat("Tilt Calibrate Z", 0);

        Notify.Notification(T.UI("Load Successful"), Color.green, 2);
        Debug.Log("Load Succesfull");
    }

    public void DeleteCharacterData() {
        Debug.Log("Attempted to delete character data", this.gameObject);
    }

    public void LoadTime() {
        IWorldPersistence persistence = terrain.world.persistence;
        try {
            // An exception while loading is swallowed, leaving dayStart unchanged.
            time.dayStart = persistence.LoadFloat("time.dat");
        } catch (Exception) { }
    }

    public void SaveTime() {
        IWorldPersistence persistence = terrain.world.persistence;
        persistence.Save("time.dat", time.time);
    }
}
