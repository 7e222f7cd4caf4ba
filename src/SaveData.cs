/*
 * Holds saved values in three string-keyed dictionaries, one each for int, float and string
 * values.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class SaveData
{
	public Dictionary<string, int> SavedInt = new Dictionary<string,int>();
	public Dictionary< string, float> SavedFloat = new Dictionary<string, float>();
	public Dictionary< string, string> SavedString = new Dictionary<string, string>();
	
}
