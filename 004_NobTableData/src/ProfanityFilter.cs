/*
 * Rejects text when any pattern in one of two lazily filled regex sets, general or name, matches
 * anywhere in it.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public partial class ProfanityFilter {
	static HashSet<string> filterHash;
	static HashSet<string> filterNameHash;


	public ProfanityFilter(){


	}


	public static bool validate(string str){

		if (filterHash == null || filterHash.Count == 0) {
			createList ();
		}
		foreach (string word in filterHash) {
			// Entries are regex patterns, so a match inside a longer word also rejects.
			if (Regex.IsMatch (str, word)) {
				return false;
			}
		}
		return true;
	}


	public static bool validateName(string str){

		if (filterNameHash == null || filterNameHash.Count == 0) {
			createNameList ();
		}
		foreach (string word in filterNameHash) {
			if (Regex.IsMatch (str, word)) {
				return false;
			}
		}
		return true;
	}


}
