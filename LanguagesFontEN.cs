/*
 * Adds no members to LanguageFonts; it is a separate component type for one language's font set.
 */
using UnityEngine;

public class LanguagesFontEN : LanguageFonts {}
