/*
 * Saves the positions of the children of its own transform to a text file named slot plus the
 * number plus .sav in persistentDataPath, one name;x;y;z line per child. Loading a slot whose file
 * is absent only logs a message and moves nothing. Otherwise each line moves the child with that
 * name back to the stored position.
 */
using System.IO;
using UnityEngine;

public class SaveAndLoad : MonoBehaviour
{
    string SlotPath(int slot)
    {
        return Path.Combine(Application.persistentDataPath, "slot" + slot + ".sav");
    }

    public void SaveToSlot(int slot)
    {
        using (StreamWriter writer = new StreamWriter(SlotPath(slot)))
        {
            foreach (Transform entity in transform)
            {
                writer.WriteLine(entity.name + ";" + entity.position.x + ";" + entity.position.y + ";" + entity.position.z);
            }
        }
        Debug.Log("Saved to slot " + slot);
    }

    public void LoadFromSlot(int slot)
    {
        string path = SlotPath(slot);
        if (!File.Exists(path))
        {
            Debug.Log("Slot " + slot + " is empty");
            return;
        }
        foreach (string line in File.ReadAllLines(path))
        {
            string[] values = line.Split(';');
            transform.Find(values[0]).position = new Vector3(float.Parse(values[1]), float.Parse(values[2]), float.Parse(values[3]));
        }
        Debug.Log("Loaded slot " + slot);
    }
}
