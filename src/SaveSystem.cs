/*
 * Saves game state as one BinaryFormatter file under persistentDataPath. SaveData builds a
 * GameData snapshot from DataController and overwrites the file. LoadData returns null when the
 * file is absent; otherwise it deserializes through a binder that admits only GameData, plain
 * value types and collections of them, and throws SerializationException for anything else.
 * ResetData deletes the file.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class SaveSystem 
{
    static string DATA_PATH = Application.persistentDataPath + "/data.dat";


    public static void SaveData(DataController game)
    {
        BinaryFormatter bf = new BinaryFormatter();
        // FileMode.Create truncates an existing file, so each save fully replaces the previous
        // one.
        FileStream stream = new FileStream(DATA_PATH, FileMode.Create);

        GameData data = new GameData(game);

        bf.Serialize(stream, data);
        stream.Close();
    }

    public static void ResetData()
    {
        File.Delete(DATA_PATH);
    }

    public static GameData LoadData()
    {
        if (File.Exists(DATA_PATH))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder is asked to resolve every type name stored in the stream before any
            // object of that type is built.
            bf.Binder = new SaveDataBinder();
            using FileStream stream = new FileStream(DATA_PATH, FileMode.Open);

            // The as cast yields null if the root object is not a GameData.
            GameData data = bf.Deserialize(stream) as GameData;
            stream.Close();

            return data;
        }
        else
        {
            Debug.Log("Data dont found");
            return null;
        }
    }

    // Only lets the save data type and plain value types be read back from the file.
    private class SaveDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Tries the assembly-qualified name first, then the bare type name.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null)
                type = Type.GetType(typeName);

            if (type != null && IsAllowed(type))
                return type;

            throw new SerializationException("Type not allowed in save data: " + typeName);
        }

        private static bool IsAllowed(Type type)
        {
            if (type == typeof(GameData) || type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                return true;
            // Arrays and List<T> are admitted when their element type is allowed, checked
            // recursively; for example bool[] and List<int> pass, and int[][] passes through two
            // array steps.
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsAllowed(type.GetGenericArguments()[0]);
            return false;
        }
    }
}
