/*
 * Holds one skill's picture rectangle, name, description and level.
 */
using UnityEngine;

public class SkillTemplate
{			
		public Rect sPicture;
		public string sName;
		public string sDescription;
		public int sLevel;
}
