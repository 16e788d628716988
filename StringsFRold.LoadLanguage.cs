/*
 * Fills the shared static text fields of Strings with French interface text, then builds the
 * lookup arrays HERO_STRINGS, MAP_DESCRIPTIONS, ITEM_DESCRIPTION and EQUIPMENT_DESCRIPTION from
 * those fields. Every value lands in a static field, so calling LoadLanguage replaces whatever
 * language was loaded before. Each array stores the string references its fields hold at the
 * moment it is built, which is why the scalar fields are set first and the arrays last. A few
 * blocks, such as the in-game equipment texts and the Android date prompt, are given in English.
 */
using UnityEngine;

/**
 * @class StringsFRold
 * Defines the French strings that are used in Legendary Heroes.
 */
public partial class StringsFRold : Strings {

    //
    // String Loader
    //
	
	// Initializes the French String Resources.
    public static void LoadLanguage() {

        // Credits text for the About screen, built as one concatenated literal. Tokens like
        // [#FFA500] and [#FFFFFF] are inline color switches read by the text renderer, so each
        // orange heading is followed by a switch back to white. If a closing [#FFFFFF] is dropped,
        // every later line is tinted too. Every "\n" is a hard line break, and the doubled "\n\n"
        // before each heading leaves one blank line between sections.
        Strings.ABOUT =
            "[#FFA500]Legendary Heroes[#FFFFFF] " +
            "\nVersion 1.8.0" +
            "\n(c) 2012 Melrolia Games" +
            "\nhttp://www.game-site.example" +
            "\nAdresse e-mail : support@studio.example" +
            "\n\n[#FFA500]CR??DITS[#FFFFFF]" +
            "\n\n[#FFA500]Producteur[#FFFFFF] " +
            "\nTomas Brandt" +
            "\n\n[#FFA500]Conception du jeu[#FFFFFF] " +
            "\nOwen Hale" +
            "\n\n[#FFA500]Programmeurs[#FFFFFF] " +
            "\nMarc Dubois " +
            "\nPaulo Antunes " +
            "\nIgor Lenz " +
            "\nCarla Moura" +
            "\n\n[#FFA500]Direction artistique et Graphismes 2D[#FFFFFF] " +
            "\nKenji Sato" +
            "\n\n[#FFA500]Cr??ation concept[#FFFFFF] " +
            "\nKenji Sato " +
            "\nIvo Ramalho" +
            "\n\n[#FFA500]Infographistes[#FFFFFF] " +
            "\nSergio Lima " +
            "\nRui Teixeira " +
            "\nHugo Vilar" +
            "\n\n[#FFA500]Animation et Effets sp??ciaux[#FFFFFF] " +
            "\nSergio Lima " +
            "\nRui Teixeira" +
            "\n\n[#FFA500]Infographie interface[#FFFFFF] " +
            "\nKenji Sato " +
            "\nNuno Prado" +
            "\n\n[#FFA500]AQ[#FFFFFF] " +
            "\nSam Porter " +
            "\nCarla Moura " +
            "\nCaio Ferraz " +
            "\nYuki Sato" +
            "\n\n[#FFA500]Audio[#FFFFFF] " +
            "\nEcho Lane Audio" +
            "\n\n[#FFA500]Traduction russe[#FFFFFF] " +
            "\nPavel Orlov" +
            "\n\n[#FFA500]Remerciements ??[#FFFFFF] " +
            "\nNos familles pour leur aide !" +
            "\nAndre Quintas " +
            "\nMelrolia team " +
            "\nVictor Albu pour le logiciel d'installation Android" +
            "\n\n\n[#FFA500]Merci de jouer ![#FFFFFF]" +
            "\n\n\nRevision 4064 - 07/12/2013 16:10 \n\n\n";

        // Plain assignments to static fields inherited from Strings. Loading this language
        // overwrites whatever another loader set before. Any key this method never assigns keeps
        // its earlier value.
        Strings.BACK_TO_MENU = "Voulez-vous revenir au menu ?";
        // GOLD and CRYSTALS are display labels. SaveKey has constants with the same names, but
        // those belong to another class and hold storage keys, so retranslating these labels
        // leaves saved amounts untouched.
        Strings.GOLD = "Or";
        Strings.CRYSTALS = "Cristaux";

        // The "\n " pairs split each store message over two lines. The space after the break
        // indents the second line by one character.
        Strings.IAP_WAITING = "Veuillez patienter...\n Votre requ??te est en cours de traitement.";
        Strings.IAP_FAIL = "Impossible de valider votre requ??te d'achat dans la boutique.\n Veuillez v??rifier que vous ??tes bien connect?? ?? Internet, puis r??essayer ult??rieurement.";
        Strings.IAP_SUCCESS = "Votre produit a ??t?? achet?? avec succ??s";
        // The leading text of each line is what the UI shows. The key on the left must match the
        // field name in Strings exactly, or the assignment will not compile.
        Strings.IAP_CONVERSIONERROR = "You do not have enough crystals to convert into gold.";
        // The pack sizes are typed into the question text and are not inserted at run time. If a
        // pack's contents change, this sentence must be edited by hand, because nothing in
        // LoadLanguage computes the number shown.
        Strings.IAP_PACK_GOLD_1 = "Voulez-vous acheter un pack de 10 000 or ?";
        Strings.IAP_PACK_CRYSTAL_1 = "Voulez-vous acheter un pack de 300 cristaux ?";
        // IAP_CANCEL, IAP_PURCHASE_FAIL and the two RETRIEVING_DATA lines are complete sentences
        // ending in a period. Unlike IAP_DISCOUNT and the other suffix strings in this loader,
        // they need no value placed before or after them and can be shown alone.
        Strings.IAP_CANCEL = "Achat annul??.";
        Strings.IAP_PURCHASE_FAIL = "Impossible de traiter votre achat.";
        Strings.IAP_RETRIEVING_DATA = "R??cup??ration des donn??es du serveur.";
        Strings.IAP_RETRIEVING_DATA_ERROR = "Impossible de r??cup??rer les donn??es.";
        // This text is appended after a number supplied elsewhere. For example, 20 followed by
        // this string reads "20% de remise", so it starts with the percent sign and has no leading
        // space.
        Strings.IAP_DISCOUNT = "% de remise";
        // The capitals are written into the literal. Nothing in this loader changes case, so any
        // label meant to appear in capitals must be typed that way.
        Strings.IAP_FREE = "GRATUIT";
        // MENU_FREE_CRYSTALS is assigned among the store texts despite its MENU_ prefix. Where a
        // line sits in LoadLanguage has no effect, since each line is an independent static
        // assignment and only the value stored last counts.
        Strings.MENU_FREE_CRYSTALS = "Cristaux gratuits";
        // The "\n" forces a two-line button label.
        Strings.IAP_RESTORE = "Restaurer\nles achats";

        // Confirmation text shown before the reward video plays.
        Strings.ADCOLONY_CONFIRMATION = "Voulez-vous voir une vid??o pour obtenir des cristaux gratuits ?";
        // NOTREADY and NOTAVAILABLE hold the same sentence. They remain separate keys so callers
        // can tell the two states apart, and either can be reworded on its own.
        Strings.ADCOLONY_NOTREADY = "D??sol??, cette fonctionnalit?? n'est pas disponible pour le moment. R??essayez ult??rieurement.";
        Strings.ADCOLONY_NOTAVAILABLE = "D??sol??, cette fonctionnalit?? n'est pas disponible pour le moment. R??essayez ult??rieurement.";
        // Suffix text. The leading space separates it from the crystal count placed in front of
        // it, e.g. "5 cristaux obtenus...".
        Strings.ADCOLONY_RECEIVED = " cristaux obtenus pour avoir vu cette vid??o.";
        // Both reward button labels begin in lower case, like the MENU_SELECT_* labels further
        // down. The case shown on screen is whatever is typed here.
        Strings.ADCOLONY_PLAYVIDEO = "jouer la vid??o";
        Strings.TAPJOY_SHOWOFFERWALL = "montrer les actions";
        // Suffix text as well, appended after a count, but with no leading space. Any separator
        // has to come from the caller.
        Strings.TAPJOY_RECEIVEDPOINTS = "cristaux obtenus gr??ce ?? une action pr??c??dente.";
        // This is a complete sentence, but like the two labels above it, it begins in lower case.
        // Nothing in LoadLanguage capitalizes it.
        Strings.TAPJOY_NOTRECEIVED = "vous recevrez peut-??tre vos cristaux lorsque vous lancerez le jeu la prochaine fois.";

        // In the tutorial texts, [#00FF00] highlights a keyword in green and [#FFFFFF] returns to
        // white. Each highlighted phrase needs its closing white tag, or the rest of the bubble
        // stays green.
        Strings.TUTO_WELCOME = "Bienvenue dans le [#00FF00]Didacticiel[#FFFFFF] !";
        // Each lesson key is an independent assignment, so the order of these lines does not
        // decide the order in which lessons appear. It only decides which value a key holds if it
        // were assigned twice.
        Strings.TUTO_LESSON_SOURCE = "Dans Legendary Heroes, vous [#00FF00]contr??lez les H??ros[#FFFFFF] qui dirigent une ??quipe. Vous devez [#00FF00]prot??ger votre Source[#FFFFFF], c'est cette grande structure, et [#00FF00]d??truire celle de l'ennemi simultan??ment.";
        Strings.TUTO_LESSON_OBJECTIVE = "Vous [#00FF00]gagnez[#FFFFFF] en prot??geant vos Tours, en attaquant celles de l'ennemi et en [#00FF00]acc??dant finalement ?? leur Source[#FFFFFF].";
        Strings.TUTO_LESSON_WALK = "[#00FF00]Cliquez/touchez et faites glisser[#FFFFFF] pour d??placer votre H??ros.";
        Strings.TUTO_LESSON_WALK_COMPLETED = "Bravo !";
        // Four separate phrases are highlighted in this one sentence. Each opens with the green
        // tag and closes with the white tag before plain text resumes, so removing any one closing
        // tag changes the colour of everything after it.
        Strings.TUTO_LESSON_ATTACK = "Deux [#00FF00]Sbires[#FFFFFF] ennemis sont apparus. Les Sbires sont [#00FF00]plus faibles et moins intelligents[#FFFFFF] que les H??ros. [#00FF00]Touchez[#FFFFFF] n'importe quel ennemi [#00FF00]pour l'attaquer[#FFFFFF]. Essayez face ?? ces deux ennemis.";
        Strings.TUTO_LESSON_ATTACK_COMPLETED = "Votre personnage a [#00FF00]progress?? de niveau[#FFFFFF], il est d??sormais [#00FF00]plus puissant[#FFFFFF]. Terrassez des Sbires et H??ros ennemis et d??truisez des structures ennemies pour gagner de l'[#00FF00]Exp??rience[#FFFFFF].";
        Strings.TUTO_LESSON_SELECTSKILL = "?? chaque niveau, vous pouvez [#00FF00]choisir[#FFFFFF] une des [#00FF00]comp??tences de votre H??ros ?? am??liorer[#FFFFFF]. Am??liorez d??s maintenant votre Saut en cliquant/touchant le [#00FF00]signe PLUS[#FFFFFF] ?? c??t?? de l'ic??ne de la comp??tence, en bas ?? droite.";
        // The lesson refers to the Ravager's Leap by the same French word stored in
        // SKILL_RAVAGER_LEAP_NAME, as do SELECTSKILL above and CASTSKILL_FAILED below. If that
        // skill name changes, these three lessons must change with it, or they will name a button
        // that shows different text.
        Strings.TUTO_LESSON_CASTSKILL = "Parfait ! Maintenant, utilisez votre Saut pour vaincre ces nouveaux ennemis. [#00FF00]Cliquez/touchez la comp??tence, puis faites glisser le curseur au sol[#FFFFFF] pour choisir o?? Sauter. Essayez de les frapper tous les deux.";
        Strings.TUTO_LESSON_CASTSKILL_COMPLETED = "Bien jou?? ! N'oubliez pas que vous pouvez [#00FF00]faire glisser[#FFFFFF] plut??t que cliquer/toucher pour [#00FF00]choisir soigneusement les cibles[#FFFFFF] de la plupart des comp??tences. [#00FF00]Certaines comp??tences[#FFFFFF] ne n??cessitent pas de cibles et [#00FF00]sont activ??es imm??diatement[#FFFFFF].";
        Strings.TUTO_LESSON_COOLDOWN = "Apr??s avoir [#00FF00]utilis?? une comp??tence[#FFFFFF], vous devez attendre [#00FF00]un certain d??lai[#FFFFFF] avant de pouvoir la r??utiliser. [#00FF00]D'autres comp??tences[#FFFFFF] peuvent [#00FF00]??tre utilis??es normalement[#FFFFFF] lorsqu'une comp??tence se recharge.";
        // The colors written into this sentence match the skill icon colors it describes: red for
        // offensive, blue for defensive, green for versatile. If the icon colors change, these
        // tags and words must change with them.
        Strings.TUTO_LESSON_SKILL_COLOR = "[#00FF00]Les ic??nes de comp??tences utilisent un code couleur[#FFFFFF]. Les comp??tences [#FF0000]Offensives[#FFFFFF] sont Rouges, les comp??tences [#1e90FF]D??fensives[#FFFFFF] sont Bleues et les comp??tences [#00FF00]Polyvalentes ou Adaptables[#FFFFFF] sont vertes.";
        Strings.TUTO_LESSON_CASTSKILL_FAILED = "Utilisez votre [#00FF00]Saut[#FFFFFF] pour tuer vos adversaires.";
        // Colour tags add no spacing of their own. Here the spaces sit inside the green spans,
        // just before the white tag, so the words stay separated when the tags are stripped for
        // drawing.
        Strings.TUTO_LESSON_ALTAR = "Votre H??ros a ??t?? [#00FF00]bless??[#FFFFFF]. Vous pouvez [#00FF00]revenir ?? l'Autel[#FFFFFF] o?? vous avez commenc?? pour vous soigner. [#00FF00]Appuyez [#FFFFFF]et [#00FF00]maintenez [#FFFFFF]l'[#00FF00]ic??ne de votre personnage [#FFFFFF]pour [#00FF00]retourner ?? l'Autel[#FFFFFF].";
        Strings.TUTO_LESSON_BASE = "La zone dans laquelle vous ??tes se nomme [#00FF00]votre Base[#FFFFFF]. Maintenant, vous ??tes pr??t ?? la quitter. [#00FF00]D??placez-vous[#FFFFFF] dans cette direction.";
        // This lesson names the Source War mode with the same wording as LOADING_MISSION_SOURCE
        // further down. The two strings are separate fields, so renaming the mode means editing
        // both.
        Strings.TUTO_LESSON_BASE_COMPLETED = "Dans les parties Guerre de la Source, vous [#00FF00]gagnez en suivant des vagues de Sbires pour d??truire[#FFFFFF] les structures ennemies, en commen??ant par les [#00FF00]Tours[#FFFFFF], puis en terminant par la [#00FF00]Source[#FFFFFF] ennemie. Vous ne pouvez pas [#00FF00]contr??ler les Sbires[#FFFFFF].";
        Strings.TUTO_LESSON_TOWER = "Vos [#00FF00]Sbires[#FFFFFF] sont en train [#00FF00]d'appara??tre[#FFFFFF]. [#00FF00]Suivez-les[#FFFFFF] jusqu'?? la Tour ennemie. N'oubliez pas de [#00FF00]rester derri??re eux[#FFFFFF] pour ??viter de vous faire attaquer.";
        Strings.TUTO_LESSON_TOWER_WARN = "Les [#00FF00]Tours[#FFFFFF] peuvent [#00FF00]tuer[#FFFFFF] la plupart des H??ros tr??s [#00FF00]rapidement[#FFFFFF]. Laissez vos [#00FF00]Sbires la rejoindre en avan??ant devant vous[#FFFFFF], puis attaquez-la.";
        Strings.TUTO_LESSON_ITEM = "Vous avez re??u un Bonus. [#00FF00]Activez un[#FFFFFF] Bonus en [#00FF00]cliquant/touchant son ic??ne[#FFFFFF] sur les emplacements en bas de l'??cran. Activer un bonus le consomme.";
        Strings.TUTO_LESSON_ITEM_WARN = "Les [#00FF00]Bonus[#FFFFFF] s'acqui??rent g??n??ralement [#00FF00]entre les parties[#FFFFFF] et ils peuvent ??tre activ??s ?? n'importe quel moment. [#00FF00]Ce sont des pouvoirs que tous vos personnages peuvent utiliser.[#FFFFFF]";
        Strings.TUTO_LESSON_CHANGEHERO = "Vos autres H??ros se trouvent d??sormais dans votre Base. Vous pouvez [#00FF00]changer[#FFFFFF] le [#00FF00]H??ros[#FFFFFF] que vous contr??lez en [#00FF00]cliquant/touchant son ic??ne[#FFFFFF] en bas ?? gauche. Allez-y !";
        // The "\n" keeps the opening sentence on its own line above the instructions.
        Strings.TUTO_LESSON_CHANGEHERO_COMPLETED = "Maintenant, vous ??tes pr??t ?? jouer !\nUtilisez vos H??ros pour [#00FF00]d??truire la Source ennemie[#FFFFFF] et remporter la partie. N'oubliez pas que [#00FF00]deux H??ros sont contr??l??s par l'IA[#FFFFFF] pendant que vous en contr??lez un.";

        // The whole message, closing punctuation included, sits inside one green span. The white
        // tag comes last, so nothing that follows it in the bubble is tinted.
        Strings.TUTO_COMPLETED = "[#00FF00]F??licitations, vous avez termin?? le didacticiel ![#FFFFFF]";

        // Text shown over the map-selection screen during the interface walkthrough. It is
        // separate from the in-match tutorial lessons above.
        Strings.TUTO_INTERFACE_MAP1 = "Ici, vous choisissez la [#00FF00]partie que vous voulez jouer[#FFFFFF]. Chaque partie dispose d'un [#00FF00]objectif principal[#FFFFFF] que vous devez accomplir pour gagner.";
        Strings.TUTO_INTERFACE_MAP2 = "Les [#00FF00]objectifs secondaires[#FFFFFF] vous permettent de gagner des [#00FF00]insignes et des r??compenses[#FFFFFF].";
        // This text tells the player that three characters are picked for each match. That matches
        // the three selection keys SaveKey.PLAYER_HERO_1 to PLAYER_HERO_3, and the sentence has to
        // change if that count ever does.
        Strings.TUTO_INTERFACE_HEROES1 = "[#00FF00]Vous devez choisir trois personnages pour chaque partie[#FFFFFF]. Pour modifier un de vos choix, cliquez/touchez l'ic??ne d'un personnage, en bas ?? gauche.";
        Strings.TUTO_INTERFACE_HEROES2 = "Cliquez/touchez l'[#00FF00]ic??ne d'une comp??tence[#FFFFFF] pour consulter ses effets.";
        // The limit of five bonuses per match is stated only in this text. No other line in
        // LoadLanguage carries that number.
        Strings.TUTO_INTERFACE_ITEM1 = "Vous pouvez [#00FF00]acheter des Bonus[#FFFFFF] et en s??lectionner jusqu'?? cinq dans une partie. Les Bonus vous permettent [#00FF00]momentan??ment[#FFFFFF] de rendre [#00FF00]plus puissants[#FFFFFF] vos personnages. Les Bonus d'[#00FF00]??quipement[#FFFFFF] disposent de plusieurs niveaux et sont [#00FF00]permanents[#FFFFFF].";

        // The three shortage messages are full sentences with no amount slot. BUY_MORE is a
        // separate key, so the same follow-up question can come after any one of them.
        Strings.GOLD_NOTENOUGH = "Vous n'avez pas assez d'or.";
        Strings.CRYSTALS_NOTENOUGH = "Vous n'avez pas assez de cristaux.";
        Strings.ORBS_NOTENOUGH = "Vous n'avez pas assez de sph??res.";
        Strings.BUY_MORE = "Voulez-vous en acheter plus maintenant ?";
        Strings.CANT_SWITCH_ITEM = "Vous ne pouvez pas changer un objet qui est en cours d'utilisation. S??lectionnez un autre emplacement ou attendez que son temps de d??lai soit termin??.";
        // The refunded crystal count is appended directly after ": ", so this string ends with the
        // separator.
        Strings.DEPRECIATE_WARNING = "Plusieurs objets ont ??t?? retir??s du jeu. Si vous en poss??diez, leur valeur vous sera rembours??e.\nCristaux obtenus : ";

        // Skill Effect Strings
        Strings.SKILL_EFFECT_COOLDOWN = "D??lai";
        // A short label for one stat row. It is shown next to the per-level values in the stat
        // tables.
        Strings.SKILL_EFFECT_DAMAGE = "D??g??ts";
        // These labels are read by value when the stat tables below are built, so every
        // SkillStatsStrings row keeps the text a label held at that moment. Assigning a new label
        // after the tables exist would change later reads of the field, but not rows already
        // constructed.
        Strings.SKILL_EFFECT_RANGE = "Port??e";
        Strings.SKILL_EFFECT_STUN = "??tourdissement";
        // DURATION serves both as a skill-table row label and as the first line of most consumable
        // item texts. In those texts it is followed by ": " and a value such as "45s".
        Strings.SKILL_EFFECT_DURATION = "Dur??e";
        Strings.SKILL_EFFECT_MOVEMENT = "D??placement";
        Strings.SKILL_EFFECT_ATTACK = "Attaque";
        Strings.SKILL_EFFECT_ARMOR = "Armure";
        // SKILL_COOLDOWNS labels a change to skill recharge. Its rows carry signed text: positive
        // for the Hive Mind and the focus items, negative for Breath of the Sands, where the enemy
        // is the one affected.
        Strings.SKILL_EFFECT_SKILL_COOLDOWNS = "D??lais de comp??tences";
        Strings.SKILL_EFFECT_HP = "PV";
        // HPS labels regeneration per second. It is used by the Ravager's Regeneration, the Ghost
        // Emperor's Inspire, the Life Pendant and the healing consumables, whose rows hold values
        // such as "10" with no unit.
        Strings.SKILL_EFFECT_HPS = "PV par seconde";
        // DAMAGES labels a damage-per-second row. DAMAGE labels a single hit.
        Strings.SKILL_EFFECT_DAMAGES = "D??g??ts par seconde";
        // HPSELF and HPALLIES split one heal into two rows, so Lay on Hands can show a different
        // amount for its caster and for allies at each level.
        Strings.SKILL_EFFECT_HPSELF = "PV, soi";
        Strings.SKILL_EFFECT_HPALLIES = "PV, alli??s";
        // Both drain labels are used only by the Sacrificial Dagger table, where they list Attack
        // and HP taken from the target.
        Strings.SKILL_EFFECT_ATTACK_DRAIN = "Perte d'Attaque";
        Strings.SKILL_EFFECT_HP_DRAIN = "Perte de PV";
        Strings.SKILL_EFFECT_HP_TARGET = "PV par cible";
        // MAX_DAMAGE is used only by Caladbolg, whose description says damage is highest close to
        // the caster. The row therefore gives the upper bound per level.
        Strings.SKILL_EFFECT_MAX_DAMAGE = "D??g??ts max.";
        // TOTAL_DAMAGE labels damage summed over a skill's whole effect. It is used by Chi Blast
        // and Poison Bolt, and by the two orb items, where it appears in the stat text instead of
        // DAMAGE.
        Strings.SKILL_EFFECT_TOTAL_DAMAGE = "Total des d??g??ts";
        // REPAIR labels the stat row of the two repair items. Their displayed stat text uses
        // ALLIED_BUILDINGS_REPAIRED instead, so the two labels describe the same number in two
        // places.
        Strings.SKILL_EFFECT_REPAIR = "R??paration";
        Strings.SKILL_EFFECT_INITIAL_DAMAGE = "D??g??ts de d??part";
        // TELEPORT_COOLDOWN appears only in the Shadow Dagger's tier texts. Its first tier shows
        // "N/A" because the teleport starts at the second tier.
        Strings.SKILL_EFFECT_TELEPORT_COOLDOWN = "D??lai de la t??l??portation";
        // MAX_HP labels permanent health bonuses in the equipment tier texts, such as the Blood
        // Amulet, Life Pendant, Plate Mail and Many-Pointed Charm.
        Strings.SKILL_EFFECT_MAX_HP = "PV max.";
        // The two FIREBALL labels appear only in the Fire Staff's tier texts. There the fireball
        // cooldown stays "45s" at every tier while its damage grows.
        Strings.SKILL_EFFECT_FIREBALL_DAMAGE = "D??g??ts de la Boule de feu";
        Strings.SKILL_EFFECT_FIREBALL_COOLDOWN = "D??lai de la Boule de feu";
        // The embedded "\n" breaks this label over two lines in the item stat text.
        Strings.SKILL_EFFECT_ALTAR_COOLDOWN = "Retour ?? l'Autel\nD??lai";
        // SKILL_EFFECT_PER_SECOND, USER and ALL_ALLIES are suffixes. The item texts below append
        // them after a number and a space, e.g. "10 par seconde".
        Strings.SKILL_EFFECT_PER_SECOND = "par seconde";
        Strings.SKILL_EFFECT_USER = "utilisateur";
        // HP_CURRENT begins the healing lines of the consumable texts. For example, HP_CURRENT +
        // ": 10 " + SKILL_EFFECT_PER_SECOND builds a line ending in "10 par seconde", the space
        // coming from the literal between them.
        Strings.SKILL_EFFECT_HP_CURRENT = "PV actuels";
        // CAST_TIME is used by the two teleport consumables. Their text puts it before ": 5s" and
        // then, on the next line, the TELEPORT_BASE or TELEPORT_RANGE sentence.
        Strings.SKILL_EFFECT_CAST_TIME = "Temps de lancement";
        // AREA and CIRCLE are joined in the item texts as AREA + ": " + CIRCLE + ", 6". This gives
        // "Zone: Cercle, 6", a shape followed by its size.
        Strings.SKILL_EFFECT_AREA = "Zone";
        Strings.SKILL_EFFECT_CIRCLE = "Cercle";
        // ENTIRE_ARENA replaces CIRCLE and its size in the two orb items, whose effect covers the
        // whole map.
        Strings.SKILL_EFFECT_ENTIRE_ARENA = "Zone enti??re";
        // TELEPORT_BASE and TELEPORT_RANGE are full effect sentences, not labels. The item texts
        // place them on their own line after the cast time.
        Strings.SKILL_EFFECT_TELEPORT_BASE = "T??l??porte votre H??ros dans votre Base";
        Strings.SKILL_EFFECT_TELEPORT_RANGE = "T??l??porte votre H??ros n'importe o?? ?? port??e";
        Strings.SKILL_EFFECT_ALL_ALLIES = "tous les alli??s";
        // SPECIAL is written before ": " and then one of AFFECTS_STRUCTURES, PUSH_ENEMY or
        // DRAW_ENEMY. This is how the orb, bomb and staff texts name an extra effect that has no
        // number.
        Strings.SKILL_EFFECT_SPECIAL = "Sp??cial";
        Strings.SKILL_EFFECT_AFFECTS_STRUCTURES = "Affecte les structures";
        Strings.SKILL_EFFECT_PUSH_ENEMY = "Repousse les ennemis";
        Strings.SKILL_EFFECT_DRAW_ENEMY = "Attire les ennemis";
        Strings.SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED = "B??timents alli??s r??par??s";
        // Followed by " 0" in the wand item texts, so the text reads "Réduction à 0".
        Strings.SKILL_EFFECT_REDUCED_TO = "R??duction ??";

        // Ravager Strings
        Strings.SKILL_RAVAGER_VICIOUS_SWING_NAME = "Coup brutal";
        // Every skill has a _NAME field, a description field and a _STATS table. HERO_STRINGS
        // joins the three by field name, so all of them must be assigned before that array is
        // built. The 3x4 rectangle in this text appears in no stat row.
        Strings.SKILL_RAVAGER_VICIOUS_SWING = "Attaque tous les ennemis dans un rectangle de 3x4 devant le Destructeur et inflige des d??g??ts majeurs.";
        Strings.SKILL_RAVAGER_LEAP_NAME = "Saut";
        Strings.SKILL_RAVAGER_LEAP = "D??place le personnage ?? l'endroit cibl?? ; inflige des d??g??ts ?? tous les ennemis dans un faible rayon et les ??tourdit.";
        Strings.SKILL_RAVAGER_REGENERATION_NAME = "R??g??n??ration";
        Strings.SKILL_RAVAGER_REGENERATION = "R??g??n??re peu ?? peu la sant??, sur une dur??e de 8 secondes.";
        Strings.SKILL_RAVAGER_POSSESSION_NAME = "Possession";
        Strings.SKILL_RAVAGER_POSSESSION = "Am??liore fortement l'Attaque, le D??placement et l'Armure pour une courte dur??e.";

        // Stat table for one skill: each SkillStatsStrings row is a label plus one display string
        // per skill level. The normal skills here carry eight entries, for levels 1 to 8. For
        // example, index 0 is "15s" cooldown and 25 damage at level 1, and index 7 is "8s" and 88
        // at level 8.
        Strings.SKILL_RAVAGER_VICIOUS_SWING_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "15s", "14s", "13s", "12s", "11s", "10s", "9s", "8s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "25", "34", "43", "52", "61", "70", "79", "88" }),
        };

        // Values are display text, not numbers, so units such as "s" and "m" are written into each
        // entry. Nothing here parses them.
        Strings.SKILL_RAVAGER_LEAP_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "15s", "14s", "13s", "12s", "10s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "18", "24", "30", "36", "42", "48", "54", "60" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "0.8s", "1s", "1.2s", "1.4s", "1.6s", "1.8s", "2s", "2.2s" }),
        };

        // Reading by level: level 3 is index 2, which shows a "17s" cooldown and 11 HP per second.
        // Level 8 is index 7, with "9s" and 23. The duration row stays "6s" at every level.
        Strings.SKILL_RAVAGER_REGENERATION_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "20s", "18s", "17s", "15s", "14s", "12s", "11s", "9s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s" }),
            new SkillStatsStrings(SKILL_EFFECT_HPS,  new string[] { "6", "9", "11", "13", "16", "18", "20", "23" }),
        };

        // This ultimate skill's rows carry six entries instead of eight, one per level it can
        // reach. Every row in one table keeps that same count.
        Strings.SKILL_RAVAGER_POSSESSION_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "60s", "56s", "51s", "47s", "42s", "37s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "6s", "7s", "8s", "9s", "10s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "+25", "+32", "+39", "+46", "+53", "+60" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+15", "+20", "+25", "+30", "+35", "+40" }),
            new SkillStatsStrings(SKILL_EFFECT_ARMOR,  new string[] { "+2", "+3", "+4", "+5", "+6", "+7" }),
        };

        // Crusader Strings
        Strings.SKILL_CRUSADER_SWEEP_NAME = "Balayage";
        // Skill descriptions state effects in words only. The per-level numbers shown to the
        // player come from the _STATS tables that follow, so a balance change is made in those
        // tables and not in these sentences.
        Strings.SKILL_CRUSADER_SWEEP = "Inflige des d??g??ts et un bref ??tourdissement dans un faible rayon autour du Crois??.";
        Strings.SKILL_CRUSADER_BLINDING_LIGHT_NAME = "??clat aveuglant";
        Strings.SKILL_CRUSADER_BLINDING_LIGHT = "Inflige des d??g??ts et r??duit l'Attaque de tous les ennemis dans un large rayon autour du Crois??. Les d??g??ts augmentent ?? chaque seconde d'effet continu.";
        Strings.SKILL_CRUSADER_LAY_ON_HANDS_NAME = "Imposition des mains";
        Strings.SKILL_CRUSADER_LAY_ON_HANDS = "Soigne le Crois?? ainsi que tous les alli??s dans un large rayon autour de lui.";
        Strings.SKILL_CRUSADER_EAGLE_FLIGHT_NAME = "Vol de l'aigle";
        Strings.SKILL_CRUSADER_EAGLE_FLIGHT = "D??place le Crois?? vers la cible ennemie. Cette derni??re subit de lourds d??g??ts et est ??tourdie.";

        // Eight levels per row. Stun grows in tenths of a second: 0.2s at level 1 up to 0.6s at
        // level 8.
        Strings.SKILL_CRUSADER_SWEEP_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "24", "32", "40", "48", "56", "64", "72", "80" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "0.2s", "0.3s", "0.3s", "0.4s", "0.4s", "0.5s", "0.5s", "0.6s" }),
        };

        // The attack row holds negative values because the skill lowers enemy Attack. The minus
        // sign is part of the displayed text.
        Strings.SKILL_CRUSADER_BLINDING_LIGHT_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "-2", "-3", "-3", "-4", "-5", "-6", "-6", "-7" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "3", "4", "5", "6", "7", "8", "9", "10" }),
        };

        // At level 5, index 4, the caster heals 70 and each ally 58, with a "16s" cooldown. Self
        // healing rises by exactly 10 per level, from 30 to 100.
        Strings.SKILL_CRUSADER_LAY_ON_HANDS_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "22s", "20s", "19s", "17s", "16s", "14s", "13s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_HPSELF,  new string[] { "30", "40", "50", "60", "70", "80", "90", "100" }),
            new SkillStatsStrings(SKILL_EFFECT_HPALLIES,  new string[] { "25", "33", "41", "50", "58", "66", "75", "83" }),
        };

        // Ultimate skill, six levels per row.
        Strings.SKILL_CRUSADER_EAGLE_FLIGHT_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "50s", "46s", "43s", "39s", "36s", "32s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "18m", "18m", "18m", "18m", "18m", "18m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "56", "75", "98", "116", "135", "160" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "1.2", "1.5", "1.8", "2.1", "2.4", "2.7" }),
        };

        // Soultaker Strings
        Strings.SKILL_SOULTAKER_CALLED_SHOT_NAME = "Tir cibl??";
        Strings.SKILL_SOULTAKER_CALLED_SHOT = "Inflige des d??g??ts et emp??che la cible de se d??placer pendant la dur??e.";
        Strings.SKILL_SOULTAKER_HORNET_NEST_NAME = "Nid de frelons";
        Strings.SKILL_SOULTAKER_HORNET_NEST = "Inflige des d??g??ts et ralentit tous les ennemis dans un faible rayon.";
        Strings.SKILL_SOULTAKER_RENDING_DASH_NAME = "Course mortelle";
        Strings.SKILL_SOULTAKER_RENDING_DASH = "D??place le personnage vers l'endroit cibl?? et inflige des d??g??ts ?? tous les ennemis sur la trajectoire.";
        Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME = "Dague sacrificielle";
        // Called Shot's duration, in the table that follows, rises 0.4 s per level from "3.2s" to
        // "6s". Its cooldown falls from "9s" to "5s", and range stays "12m" throughout.
        Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER = "Pompe des PV et l'Attaque de la cible pour augmenter ceux de la Voleuse d'??mes.";

        // Movement values are negative: the row shows how much the target's Movement is lowered at
        // each level.
        Strings.SKILL_SOULTAKER_CALLED_SHOT_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "9s", "8s", "8s", "7s", "7s", "6s", "6s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "3.2s", "3.6s", "4.0s", "4.4s", "4.8s", "5.2s", "5.6s", "6s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "20", "27", "34", "41", "48", "55", "62", "69" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "-20", "-24", "-28", "-32", "-36", "-40", "-44", "-48" }),
        };

        // Five rows, each with eight entries. The slow grows by 2 per level, from -15 to -29,
        // while the damage-per-second row climbs from 6 to 20.
        Strings.SKILL_SOULTAKER_HORNET_NEST_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "16s", "15s", "14s", "12s", "11s", "10s", "8s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "6", "8", "10", "12", "14", "16", "18", "20" }),
			new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "-15", "-17", "-19", "-21", "-23", "-25", "-27", "-29" }),
        };

        // Three rows. Damage at level 4, index 3, is 40, and range stays "18m" at every level.
        Strings.SKILL_SOULTAKER_RENDING_DASH_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "16s", "15s", "14s", "12s", "11s", "10s", "9s", "7s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "18m", "18m", "18m", "18m", "18m", "18m", "18m", "18m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "20", "27", "33", "40", "46", "53", "59", "66" }),
        };

        // Ultimate table. Most rows have six levels, but the range row lists eight identical
        // entries.
        Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "55s", "51s", "47s", "43s", "39s", "35s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "10s", "11s", "12s", "13s", "14s", "15s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK_DRAIN,  new string[] { "5", "7", "8", "10", "11", "13" }),
            new SkillStatsStrings(SKILL_EFFECT_HP_DRAIN,  new string[] { "5", "6", "6", "7", "7", "8" }),
        };

        // Sand Queen Strings
        Strings.SKILL_SAND_QUEEN_CLAIM_LIFE_NAME = "Vol de vie";
        Strings.SKILL_SAND_QUEEN_CLAIM_LIFE = "Inflige des d??g??ts ?? tous les ennemis dans un faible rayon autour de la Reine des sables. Elle est ??galement soign??e, plus pour chaque ennemi affect??.";
        Strings.SKILL_SAND_QUEEN_CURSE_NAME = "Mal??diction";
        Strings.SKILL_SAND_QUEEN_CURSE = "R??duit l'Armure d'une cible et lui inflige des d??g??ts continus.";
        Strings.SKILL_SAND_QUEEN_SUMMON_NAME = "Invocation";
        Strings.SKILL_SAND_QUEEN_SUMMON = "Attire l'ennemi vers la Reine des sables et lui inflige de lourds d??g??ts. La cible est ??tourdie pendant ce temps.";
        Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME = "Souffle des sables";
        // The Claim Life table that follows gives damage rising by 5 per level, 15 to 50, and HP
        // per enemy hit rising by 2, 6 to 20. With three enemies hit at level 1, the heal would
        // read 3 × 6 = 18.
        Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS = "Emp??che les ennemis dans la zone cibl??e de se d??placer, ce qui r??duit leurs d??lais d'Attaque et de comp??tences.";

        // HP_TARGET labels healing per enemy hit. The description above says the heal grows with
        // each affected enemy.
        Strings.SKILL_SAND_QUEEN_CLAIM_LIFE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "14s", "13s", "12s", "11s", "9s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "15", "20", "25", "30", "35", "40", "45", "50" }),
            new SkillStatsStrings(SKILL_EFFECT_HP_TARGET,  new string[] { "6", "8", "10", "12", "14", "16", "18", "20" }),
        };

        // At level 5, index 4, the curse lasts "9s", lowers Armor by 3 and deals 11 per second.
        // The duration grows by half a second per level.
        Strings.SKILL_SAND_QUEEN_CURSE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "35s", "33s", "31", "28s", "26s", "24s", "22s", "19s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "7s", "7.5s", "8s", "8.5s", "9s", "9.5s", "10s", "10.5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_ARMOR,  new string[] { "-1", "-2", "-2", "-3", "-3", "-4", "-4", "-5" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "6", "8", "9", "10", "11", "13", "14", "15" }),
        };

        // The stun row repeats "0.8s" for all eight levels, while damage climbs from 36 to 128.
        Strings.SKILL_SAND_QUEEN_SUMMON_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "36", "50", "62", "76", "88", "102", "114", "128" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s" }),
        };

        // Ultimate table with six levels. The negative cooldown row is shown with a minus sign,
        // matching the description that it worsens enemy cooldowns.
        Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "70s", "65s", "60s", "55s", "50s", "45s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "12s", "13s", "14s", "15s", "16s", "17s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "9m", "9m", "9m", "9m", "9m", "9m" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "-6", "-8", "-10", "-12", "-14", "-16" }),
            new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS,  new string[] { "-12", "-16", "-20", "-24", "-28", "-32" }),
        };

        // Sunbird Strings
        Strings.SKILL_SUNBIRD_ENFLAME_NAME = "Flammes";
        Strings.SKILL_SUNBIRD_ENFLAME = "Inflige des d??g??ts continus ?? la cible et ?? tout ennemi qui approche.";
        Strings.SKILL_SUNBIRD_FIREWALL_NAME = "Mur de feu";
        Strings.SKILL_SUNBIRD_FIREWALL = "Invoque un mur de flammes ?? l'endroit cibl??, ce qui inflige des d??g??ts et ralentit tout ennemi qui s'en approche.";
        Strings.SKILL_SUNBIRD_FLAME_OF_HOPE_NAME = "Flamme de l'espoir";
        Strings.SKILL_SUNBIRD_FLAME_OF_HOPE = "Conf??re ?? tous les alli??s proches un bonus de D??placement et d'Attaque.";
        Strings.SKILL_SUNBIRD_REBIRTH_NAME = "Renaissance";
        Strings.SKILL_SUNBIRD_REBIRTH = "Soigne rapidement les PV et conf??re l'invuln??rabilit??, mais impossibilit?? de bouger. ?? la fin, inflige des d??g??ts aux ennemis proches.";

        // As in every table in this loader, the cooldown row comes first. Rows appear on screen in
        // the order they are listed, so moving a row moves it in the panel.
        Strings.SKILL_SUNBIRD_ENFLAME_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "6", "9", "11", "13", "16", "18", "20", "23" }),
        };

        // Firewall's duration grows by 0.4 s per level, "5.2s" to "8s". Its damage row uses
        // INITIAL_DAMAGE, not DAMAGE.
        Strings.SKILL_SUNBIRD_FIREWALL_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5.2s", "5.6s", "6s", "6.4s", "6.8s", "7.2s", "7.6s", "8s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_INITIAL_DAMAGE,  new string[] { "4", "6", "7", "9", "11", "13", "15", "16" }),
        };

        // Movement rises by 3 per level from +9 to +30, and Attack by 1 from +3 to +10. The signs
        // are part of the text.
        Strings.SKILL_SUNBIRD_FLAME_OF_HOPE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "12s", "12s", "12s", "12s", "12s", "12s", "12s", "12s" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "+9", "+12", "+15", "+18", "+21", "+24", "+27", "+30" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10" }),
        };

        // Ultimate table with six levels. This table's literal has no trailing comma after its
        // last row.
        Strings.SKILL_SUNBIRD_REBIRTH_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "90", "82", "74", "66", "58", "50" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "4s", "4s", "4s", "4s", "4s", "4s" }),
            new SkillStatsStrings(SKILL_EFFECT_HP,  new string[] { "140", "168", "196", "224", "252", "280" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "45", "60", "75", "90", "105", "120" })
        };

        // Pill Bug Strings
        Strings.SKILL_PILL_BUG_CHAKRAM_NAME = "Chakram";
        Strings.SKILL_PILL_BUG_CHAKRAM = "Affecte l'ennemi cibl?? et deux autres ennemis proches, leur infligeant des d??g??ts et un bref ??tourdissement.";
        Strings.SKILL_PILL_BUG_FLASH_BOMB_NAME = "Bombe flash";
        Strings.SKILL_PILL_BUG_FLASH_BOMB = "??tourdit tous les ennemis dans une large zone, pour une longue dur??e.";
        Strings.SKILL_PILL_BUG_BURROW_NAME = "Terrier";
        Strings.SKILL_PILL_BUG_BURROW = "Conf??re l'invisibilit?? et l'invuln??rabilit??, mais impossibilit?? d'attaquer ou d'utiliser d'autres comp??tences. Le Cloporte gagne un bonus en D??placement.";
        // This skill name holds the same French words as ITEM_DWARVEN_BOMB_NAME further down. They
        // are separate fields, so changing one does not change the other.
        Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME = "Bombe naine";
        Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB = "Inflige des d??g??ts ?? tous les ennemis sur la trajectoire et dans un large rayon autour de l'endroit cibl??. Une cible peut ??tre touch??e deux fois avec cette comp??tence.";

        // Chakram's stun row is "0.1s" at all eight levels. Only cooldown and damage change, with
        // damage going from 21 to 70 in steps of 7.
        Strings.SKILL_PILL_BUG_CHAKRAM_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "9s", "8s", "8s", "7s", "7s", "6s", "6s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "21", "28", "35", "42", "49", "56", "63", "70" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s" }),
        };

        // At level 8, index 7, Flash Bomb stuns for "5s" with a "12s" cooldown. At level 1 it
        // stuns for "2.5s" with "23s".
        Strings.SKILL_PILL_BUG_FLASH_BOMB_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "2.5s", "2.9s", "3.2s", "3.6s", "3.9s", "4.3s", "4.6s", "5s" }),
        };

        // Eight levels per row. Movement rises by 8 per level, from +10 to +66.
        Strings.SKILL_PILL_BUG_BURROW_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "6s", "5s", "5s", "5s", "4s", "4s", "4s", "3s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "3.6s", "3.9s", "4.2s", "4.5s", "4.8s", "5.1s", "5.4", "5.7s" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT, new string[] { "+10", "+18", "+26", "+34", "+42", "+50", "+58", "+66" }),
        };

        // An ultimate with six levels. Damage rises by 15 per level from 50 to 125, and the
        // cooldown drops by 3 s per level from "60s" to "45s".
        Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "60s", "57s", "54s", "51s", "48s", "45s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "50", "65", "80", "95", "110", "125" }),
        };

        // Red Storm Strings
        Strings.SKILL_RED_STORM_CHARGE_NAME = "Charge";
        Strings.SKILL_RED_STORM_CHARGE = "Se d??place vers la cible et inflige des d??g??ts aux ennemis sur la trajectoire et dans un rayon autour de la cible. Une cible peut ??tre touch??e deux fois avec cette comp??tence.";
        Strings.SKILL_RED_STORM_CALADBOLG_NAME = "Caladbolg";
        Strings.SKILL_RED_STORM_CALADBOLG = "Projette une vague grandissante qui inflige des d??g??ts et ??tourdit les ennemis qu'elle touche. Les d??g??ts sont plus grands pr??s de la Temp??te rouge.";
        Strings.SKILL_RED_STORM_PUSH_THROUGH_NAME = "R??sistance";
        Strings.SKILL_RED_STORM_PUSH_THROUGH = "La Temp??te rouge est invuln??rable pendant la dur??e.";
        Strings.SKILL_RED_STORM_SHATTER_BLOW_NAME = "Fracassement";
        // The 15 % self-damage is stated only in this text. No stat row repeats it.
        Strings.SKILL_RED_STORM_SHATTER_BLOW = "Inflige des d??g??ts et ??tourdit dans un rayon autour de la Temp??te rouge. L'utilisateur subit des d??g??ts ??quivalents ?? 15 % de ses PV max.";

        // Charge has three rows. Its range stays "9m" for all eight levels, and damage grows from
        // 16 to 55.
        Strings.SKILL_RED_STORM_CHARGE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "15s", "14s", "13s", "12s", "11s", "10s", "9s", "8s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "16", "22", "27", "33", "38", "44", "49", "55" }),
        };

        // Caladbolg's damage row uses MAX_DAMAGE and grows by 9 per level, from 28 to 91.
        Strings.SKILL_RED_STORM_CALADBOLG_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "20s", "18s", "17s", "15s", "14s", "13s", "11s", "9s" }),
			new SkillStatsStrings(SKILL_EFFECT_MAX_DAMAGE,  new string[] { "28", "37", "46", "55", "64", "73", "82", "91" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "1.2s", "1.4s", "1.5s", "1.7s", "1.8s", "2s", "2.1s", "2.3s" }),
        };

        // Push Through has only two rows, cooldown and duration. The duration grows by 0.25 s per
        // level, "4.75s" to "6.5s".
        Strings.SKILL_RED_STORM_PUSH_THROUGH_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "20s", "18s", "17s", "15s", "14s", "13s", "11s", "9s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "4.75s", "5s", "5.25s", "5.5s", "5.75s", "6s", "6.25", "6.5s" }),
        };

        // Six levels. Damage grows by 32 per level, from 70 to 230, so level 4, index 3, shows
        // 166.
        Strings.SKILL_RED_STORM_SHATTER_BLOW_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "45s", "42s", "40s", "37s", "35s", "32s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "70", "102", "134", "166", "198", "230" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "1s", "1.2s", "1.3s", "1.5s", "1.6s", "1.8s" }),
        };

        // Mind Eater Strings
        Strings.SKILL_MIND_EATER_PARASITE_NAME = "Parasite";
        Strings.SKILL_MIND_EATER_PARASITE = "Inflige des d??g??ts et paralyse une cible pendant une courte dur??e.";
        Strings.SKILL_MIND_EATER_BLACK_HOLE_NAME = "Trou noir";
        Strings.SKILL_MIND_EATER_BLACK_HOLE = "Attire les ennemis vers le D??voreur c??r??bral pour une courte dur??e, puis leur inflige des d??g??ts et les ??tourdit.";
        Strings.SKILL_MIND_EATER_HIVE_MIND_NAME = "Esprit collectif";
        Strings.SKILL_MIND_EATER_HIVE_MIND = "Am??liore les d??lais d'Attaque et de comp??tences de tous les alli??s dans une tr??s large zone autour du D??voreur c??r??bral.";
        Strings.SKILL_MIND_EATER_DEVOUR_MIND_NAME = "Festin c??r??bral";
        Strings.SKILL_MIND_EATER_DEVOUR_MIND = "R??duit le D??placement, l'Armure et l'Attaque de tous les ennemis dans une tr??s large zone autour du D??voreur c??r??bral.";

        // Parasite's damage row matches Chakram's, 21 to 70, and its stun row grows by 0.2 s per
        // level, "0.8s" to "2.2s".
        Strings.SKILL_MIND_EATER_PARASITE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "21", "28", "35", "42", "49", "56", "63", "70" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "0.8s", "1s", "1.2s", "1.4s", "1.6s", "1.8s", "2s", "2.2s" }),
        };

        // Black Hole's stun grows by 0.2 s per level, "1.6s" to "3s", while damage rises by 7, 20
        // to 69.
        Strings.SKILL_MIND_EATER_BLACK_HOLE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "20", "27", "34", "41", "48", "55", "62", "69" }),
            new SkillStatsStrings(SKILL_EFFECT_STUN,  new string[] { "1.6s", "1.8s", "2s", "2.2s", "2.4s", "2.6s", "2.8s", "3s" }),
        };

        // Both rows are positive bonuses for allies. The matching enemy debuffs in the ultimate
        // below use negative values.
        Strings.SKILL_MIND_EATER_HIVE_MIND_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "10s", "10s", "10s", "10s", "10s", "10s", "10s", "10s" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10" }),
            new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS,  new string[] { "+18", "+24", "+30", "+36", "+42", "+48", "+54", "+60" }),
        };

        // Six levels, all three stat rows negative. At level 6, index 5, enemies lose 50 Movement,
        // 10 Armor and 21 Attack for "20s".
        Strings.SKILL_MIND_EATER_DEVOUR_MIND_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "78s", "70s", "61s", "53s", "44s", "36s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "12s", "14s", "15s", "17s", "18s", "20s" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "-25", "-30", "-35", "-40", "-45", "-50" }),
            new SkillStatsStrings(SKILL_EFFECT_ARMOR,  new string[] { "-3", "-4", "-6", "-7", "-8", "-10" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "-6", "-9", "-12", "-15", "-18", "-21" }),
        };

        // Emperor Strings
        Strings.SKILL_EMPEROR_CHI_BLAST_NAME = "Explosion de chi";
        // The Ghost Emperor's skill keys use the EMPEROR_ prefix, while the hero keys below use
        // GHOST_EMPEROR. Both are used as they stand.
        Strings.SKILL_EMPEROR_CHI_BLAST = "Inflige des d??g??ts pendant deux secondes en ligne droite depuis l'Empereur fant??me.";
        Strings.SKILL_EMPEROR_SPIRITFORM_NAME = "Forme spirituelle";
        Strings.SKILL_EMPEROR_SPIRITFORM = "L'Empereur fant??me devient invuln??rable, mais il ne peut pas utiliser ses comp??tences. Il peut toujours attaquer et b??n??ficie d'une Attaque am??lior??e.";
        Strings.SKILL_EMPEROR_INSPIRE_NAME = "Inspiration";
        Strings.SKILL_EMPEROR_INSPIRE = "Tous les alli??s autour de l'Empereur fant??me dans une large zone b??n??ficient d'un bonus ?? l'Armure et r??g??n??rent leurs PV.";
        Strings.SKILL_EMPEROR_ETERNAL_ARMY_NAME = "Arm??e ??ternelle";
        Strings.SKILL_EMPEROR_ETERNAL_ARMY = "Invoque une arm??e qui avance vers l'ennemi le plus proche, en infligeant des d??g??ts ?? tous les ennemis proches ?? chaque seconde.";

        // Chi Blast shows TOTAL_DAMAGE growing by 12 per level, from 36 to 120.
        Strings.SKILL_EMPEROR_CHI_BLAST_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s" }),
            new SkillStatsStrings(SKILL_EFFECT_TOTAL_DAMAGE,  new string[] { "36", "48", "60", "72", "84", "96", "108", "120" }),
        };

        // Spirit Form's duration grows by 0.3 s per level, "5s" to "7.1s", and its Attack bonus by
        // 1, +3 to +10.
        Strings.SKILL_EMPEROR_SPIRITFORM_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5.3s", "5.6s", "5.9s", "6.2s", "6.5s", "6.8s", "7.1s" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10" }),
        };

        // At level 8, index 7, Inspire gives +7 Armor and 7 HP per second to allies. At level 1 it
        // gives +2 and 2.
        Strings.SKILL_EMPEROR_INSPIRE_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "30", "27", "25", "22", "20", "17", "15", "12" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "10", "10", "10", "10", "10", "10", "10", "10" }),
            new SkillStatsStrings(SKILL_EFFECT_ARMOR,  new string[] { "+2", "+3", "+3", "+4", "+5", "+5", "+6", "+7" }),
            new SkillStatsStrings(SKILL_EFFECT_HPS,  new string[] { "2", "3", "4", "4", "5", "6", "7", "7" }),
        };

        // Ultimate table with six levels. Movement is negative here because the army slows
        // enemies.
        Strings.SKILL_EMPEROR_ETERNAL_ARMY_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "70s", "66s", "62s", "58s", "54s", "50s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "8s", "8s", "8s", "8s", "8s", "8s" }),
            new SkillStatsStrings(SKILL_EFFECT_MOVEMENT,  new string[] { "-15", "-20", "-25", "-30", "-35", "-40" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "11", "15", "18", "22", "25", "29" }),
        };

        // Shade Countess Strings
        Strings.SKILL_DARK_ELF_POISON_BOLT_NAME = "Carreau empoisonn??";
        // The Shade Countess's skill keys use the DARK_ELF_ prefix, while her hero keys below use
        // SHADE_COUNTESS. Both are used as they stand.
        Strings.SKILL_DARK_ELF_POISON_BOLT = "La Comtesse des ombres tire un carreau dans la direction de son choix. La premi??re cible touch??e subit des d??g??ts continus.";
        Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME = "Pluie de fl??ches";
        Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS = "Tous les ennemis dans la zone cibl??e subissent des d??g??ts. Ces derniers sont inflig??s deux fois, par moiti??.";
        Strings.SKILL_DARK_ELF_GHOST_STEP_NAME = "Marche fantomatique";
        Strings.SKILL_DARK_ELF_GHOST_STEP = "T??l??porte la Comtesse des ombres vers l'endroit cibl??. Son Attaque est am??lior??e pendant un bref instant.";
        Strings.SKILL_DARK_ELF_VOID_PORTAL_NAME = "Portail du vide";
        Strings.SKILL_DARK_ELF_VOID_PORTAL = "Fait dispara??tre la cible ennemie du combat durant quelques secondes, pendant lesquelles elle subit des d??g??ts majeurs.";

        // Poison Bolt uses TOTAL_DAMAGE, which grows by 11 per level from 33 to 110 over a fixed
        // "6s" duration.
        Strings.SKILL_DARK_ELF_POISON_BOLT_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s" }),
            new SkillStatsStrings(SKILL_EFFECT_TOTAL_DAMAGE,  new string[] { "33", "44", "55", "66", "77", "88", "99", "110" }),
        };

        // Hail of Arrows damage grows by 12 per level, 36 to 120. The description above says it
        // lands in two halves, so each hit is half the listed figure.
        Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "27s", "25s", "24s", "22s", "21s", "19s", "18s", "16s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "36", "48", "60", "72", "84", "96", "108", "120" }),
        };

        // Ghost Step keeps "18m" range and a "5s" Attack bonus at every level. The bonus grows by
        // 2, +6 to +20.
        Strings.SKILL_DARK_ELF_GHOST_STEP_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "18s", "17s", "16s", "14s", "13s", "12s", "11s", "9s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "18m", "18m", "18m", "18m", "18m", "18m", "18m", "18m" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+6", "+8", "+10", "+12", "+14", "+16", "+18", "+20" }),
        };

        // Six levels. Damage grows by 20 per level from 55 to 155, and the duration stays "5s".
        Strings.SKILL_DARK_ELF_VOID_PORTAL_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "55s", "51s", "48s", "44s", "41s", "38s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "5s", "5s", "5s", "5s", "5s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "55", "75", "95", "115", "135", "155" }),
        };

        // Electric Demon Strings
        Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_NAME = "Appel de la foudre";
        // Electric Demon skill keys follow the same NAME, description and STATS pattern as the
        // heroes above.
        Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING = "Au bout de quelques secondes, la foudre frappe l'endroit cibl?? dans un rayon et inflige des d??g??ts majeurs.";
        Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD_NAME = "Champ statique";
        Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD = "Entoure le D??mon ??lectrique d'??nergie, ce qui blesse les ennemis proches pendant quelques secondes.";
        Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL_NAME = "Diable de poussi??re";
        Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL = "Un Diable de poussi??re encercle l'ennemi et l'emprisonne tout en lui infligeant des d??g??ts.";
        Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_NAME = "Orage sacr??";
        Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND = "Un orage recouvre le champ de bataille, ce qui am??liore l'Attaque du D??mon ??lectrique et toutes ses comp??tences.";

        // Call Lightning's cooldown drops one second per level, "12s" to "5s", and its range stays
        // "12m".
        Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "12s", "11s", "10s", "9s", "8s", "7s", "6s", "5s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGE,  new string[] { "24", "32", "41", "49", "58", "66", "75", "83" }),
        };

        // Static Field keeps a "6s" duration. Its damage per second grows by 2, from 6 to 20.
        Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "27s", "25s", "24s", "22s", "21s", "19s", "18s", "16s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "6", "8", "10", "12", "14", "16", "18", "20" }),
        };

        // Dust Devil's duration grows one second per level, "8s" to "15s", so at level 8 it lasts
        // almost twice as long as at level 1.
        Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "30s", "28s", "27s", "25s", "24s", "22s", "21s", "19s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "8s", "9s", "10s", "11s", "12s", "13s", "14s", "15s" }),
            new SkillStatsStrings(SKILL_EFFECT_RANGE,  new string[] { "6m", "6m", "6m", "6m", "6m", "6m", "6m", "6m" }),
            new SkillStatsStrings(SKILL_EFFECT_DAMAGES,  new string[] { "3", "4", "4", "5", "5", "6", "6", "7" }),
        };

        // Six levels. Attack bonus rises by 1, +2 to +7, and the duration by one second, "8s" to
        // "13s".
        Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_STATS =
            new SkillStatsStrings[]
        {
            new SkillStatsStrings(SKILL_EFFECT_COOLDOWN,  new string[] { "70s", "66s", "62s", "58s", "54s", "50s" }),
            new SkillStatsStrings(SKILL_EFFECT_DURATION,  new string[] { "8s", "9s", "10s", "11s", "12s", "13s" }),
            new SkillStatsStrings(SKILL_EFFECT_ATTACK,  new string[] { "+2", "+3", "+4", "+5", "+6", "+7" }),
        };

        // Heroes Strings (name and descriptions)

        // misc.
        Strings.HEROES_RAVAGER_NAME = "Destructeur";
        // Mentions skill names in French. If a skill NAME string above is renamed, this prose has
        // to be updated to match.
        Strings.HEROES_RAVAGER_DESCRIPTION = "Cette v??ritable machine de guerre inflige des d??g??ts physiques majeurs.\nLorsqu'il combat un grand nombre d'ennemis, le Destructeur utilise ses comp??tences Coup brutal et Saut, qui lui permettent de rejoindre rapidement le combat et d'infliger des d??g??ts dans une large zone. Il aime d??truire les structures et associe ses pouvoirs de R??g??n??ration et de Possession.";

        // In the Ravager, Crusader, Soultaker, Sand Queen and Sunbird descriptions, a "\n" after
        // the first sentence sets the summary line apart from the rest. The Mind Eater, Pill Bug,
        // Red Storm, Ghost Emperor, Shade Countess and Electric Demon descriptions have no such
        // break and run as one paragraph.
        Strings.HEROES_CRUSADER_NAME = "Crois??";
        Strings.HEROES_CRUSADER_DESCRIPTION = "Ce combattant en armure lourde peut ?? la fois guerroyer et aider ses alli??s. \nLorsqu'il canalise ses pouvoirs divins, il peut aveugler et br??ler ses ennemis avec un ??clat sacr??, se soigner et soigner ses alli??s de toute blessure ou presque, rejoindre n'importe quel ennemi en vol et d??cha??ner de puissantes attaques avec son arme sacr??e.";

        Strings.HEROES_SOULTAKER_NAME = "Voleuse d'??mes";
        Strings.HEROES_SOULTAKER_DESCRIPTION = "Cette combattante v??loce excelle ?? port??e pour ??liminer les H??ros.\nElle peut cibler les membres pour ralentir les ennemis, lancer un nid de frelons pour blesser et distraire l'ennemi, avancer rapidement sur le champ de bataille en infligeant des d??g??ts et lancer une puissante dague sacrificielle mangeuse d'??mes.";

        Strings.HEROES_SAND_QUEEN_NAME = "Reine des sables";
        Strings.HEROES_SAND_QUEEN_DESCRIPTION = "Cette protectrice et mage antique inflige des d??g??ts de m??l??e majeurs.\nElle peut voler la vie pour infliger des d??g??ts ?? plusieurs ennemis simultan??ment tout en se soignant, placer de terribles mal??dictions sur l'ennemi, invoquer des cibles lointaines et convoquer une temp??te de sable pour emprisonner et affaiblir ses adversaires.";

        Strings.HEROES_MIND_EATER_NAME = "D??voreur c??r??bral";
        Strings.HEROES_MIND_EATER_DESCRIPTION = "Ce puissant personnage de soutien est capable d'affaiblir les ennemis et d'aider ses alli??s. Le Parasite paralyse et blesse les ennemis, et son Trou noir les attire dans des pi??ges et les ??tourdit. L'Esprit collectif am??liore les alli??s, surtout les H??ros, et le Festin c??r??bral affaiblit consid??rablement les ennemis dans une large zone.";

        Strings.HEROES_SUNBIRD_NAME = "Oiseau solaire";
        Strings.HEROES_SUNBIRD_DESCRIPTION = "Ce personnage de soutien r??sistant peut ??tre jou?? de fa??on tr??s agressive.\nElle peut enflammer les ennemis et leur infliger des d??g??ts, invoquer un mur de feu pour ralentir la progression de l'ennemi, insuffler l'espoir chez les alli??s proches ou s'enfermer dans un ??uf pour recouvrer ses forces, puis d??cha??ner une puissante explosion de flammes.";

        Strings.HEROES_PILL_BUG_NAME = "Cloporte";
        Strings.HEROES_PILL_BUG_DESCRIPTION = "Ce personne tr??s polyvalent peut ?? la fois blesser et affaiblir l'ennemi. Avec le Chakram, le Cloporte peut blesser un grand nombre d'ennemis et les ??tourdir pour une courte dur??e, ce qui permet d'interrompre les comp??tences. La Bombe flash ??tourdit les ennemis pour une longue dur??e, et le Terrier permet au Cloporte de se d??placer sur le champ de bataille sans risquer de d??g??ts. La Bombe naine inflige des d??g??ts majeurs dans de larges zones.";

        Strings.HEROES_RED_STORM_NAME = "Temp??te rouge";
        Strings.HEROES_RED_STORM_DESCRIPTION = "Ce personnage est capable d'infliger des d??g??ts comme nul autre et de r??sister aux d??g??ts pour voir la fin du combat. La Charge permet d'infliger de lourds d??g??ts et d'??tourdir un adversaire, tandis que le Caladbolg invoque une vague d'??nergie qui blesse et ??tourdit les ennemis dans une large zone. Elle peut devenir invuln??rable momentan??ment gr??ce ?? la R??sistance. Enfin, le Fracassement inflige des d??g??ts majeurs dans une zone et ??tourdit.";

        Strings.HEROES_GHOST_EMPEROR_NAME = "Empereur fant??me";
        Strings.HEROES_GHOST_EMPEROR_DESCRIPTION = "Ce puissant H??ros de soutien poss??de des capacit??s ?? infliger des d??g??ts majeurs. L'Explosion de chi inflige des d??g??ts consid??rables et l'Inspiration soigne et prot??ge les alli??s proches. La Forme spirituelle rend l'Empereur invuln??rable, tandis que l'Arm??e ??ternelle invoque une arm??e de morts-vivants qui peut attaquer de grands groupes d'ennemis.";

        Strings.HEROES_SHADE_COUNTESS_NAME = "Comtesse des ombres";
        Strings.HEROES_SHADE_COUNTESS_DESCRIPTION = "C'est la sp??cialiste du combat ?? distance. Le Carreau empoisonn?? n'a pas de port??e r??elle et inflige des d??g??ts majeurs, tandis que la Pluie de fl??ches blesse de grands groupes d'ennemis ?? distance. La Marche fantomatique lui permet de se t??l??porter en augmentant sa puissance d'Attaque, et le Portail du vide chasse momentan??ment les ennemis du champ de bataille en leur infligeant des d??g??ts graves.";

        // HERO_STRINGS lists eleven heroes in a fixed order, Ravager first and Electric Demon
        // last. Each entry's first argument is a plain English literal such as "Mind-Eater" or
        // "Sand Queen", not a translated field, so it is identical in every language. Each entry
        // passes four SkillStrings in the same order as the skill blocks above, with the six-level
        // ultimate table always fourth.
        Strings.HEROES_ELECTRIC_DEMON_NAME = "D??mon ??lectrique";
        // The hero names and descriptions must be assigned before HERO_STRINGS is built, because
        // the array reads them as it is constructed.
        Strings.HEROES_ELECTRIC_DEMON_DESCRIPTION = "C'est un mage qui fait preuve de strat??gie. L'Appel de la foudre dispose d'une port??e et de d??g??ts consid??rables, mais il doit ??tre utilis?? avec soin. Le Champ statique ch??tie les ennemis qui approchent trop pr??s, et le Diable de poussi??re emprisonne les adversaires pour une longue dur??e. L'Orage sacr?? am??liore toutes ses autres comp??tences, ainsi que son Attaque de base.";

        // contains all the name and descriptions that are displayed in-game.
        Strings.HERO_STRINGS =
            new HeroStrings[]
        {
            new HeroStrings
            (
                "Ravager",
                HEROES_RAVAGER_NAME,
                HEROES_RAVAGER_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_RAVAGER_VICIOUS_SWING_NAME,
						Strings.SKILL_RAVAGER_VICIOUS_SWING,
						Strings.SKILL_RAVAGER_VICIOUS_SWING_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RAVAGER_LEAP_NAME,
                        Strings.SKILL_RAVAGER_LEAP,
                        Strings.SKILL_RAVAGER_LEAP_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RAVAGER_REGENERATION_NAME,
                        Strings.SKILL_RAVAGER_REGENERATION,
                        Strings.SKILL_RAVAGER_REGENERATION_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RAVAGER_POSSESSION_NAME,
                        Strings.SKILL_RAVAGER_POSSESSION,
                        Strings.SKILL_RAVAGER_POSSESSION_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Crusader",
                HEROES_CRUSADER_NAME,
                HEROES_CRUSADER_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_CRUSADER_SWEEP_NAME,
						Strings.SKILL_CRUSADER_SWEEP,
						Strings.SKILL_CRUSADER_SWEEP_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_CRUSADER_BLINDING_LIGHT_NAME,
						Strings.SKILL_CRUSADER_BLINDING_LIGHT,
						Strings.SKILL_CRUSADER_BLINDING_LIGHT_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_CRUSADER_LAY_ON_HANDS_NAME,
						Strings.SKILL_CRUSADER_LAY_ON_HANDS,
						Strings.SKILL_CRUSADER_LAY_ON_HANDS_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_CRUSADER_EAGLE_FLIGHT_NAME,
						Strings.SKILL_CRUSADER_EAGLE_FLIGHT,
						Strings.SKILL_CRUSADER_EAGLE_FLIGHT_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Soultaker",
                HEROES_SOULTAKER_NAME,
                HEROES_SOULTAKER_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_SOULTAKER_CALLED_SHOT_NAME,
						Strings.SKILL_SOULTAKER_CALLED_SHOT,
						Strings.SKILL_SOULTAKER_CALLED_SHOT_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SOULTAKER_HORNET_NEST_NAME,
						Strings.SKILL_SOULTAKER_HORNET_NEST,
						Strings.SKILL_SOULTAKER_HORNET_NEST_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SOULTAKER_RENDING_DASH_NAME,
						Strings.SKILL_SOULTAKER_RENDING_DASH,
						Strings.SKILL_SOULTAKER_RENDING_DASH_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME,
						Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER,
						Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Sand Queen",
                HEROES_SAND_QUEEN_NAME,
                HEROES_SAND_QUEEN_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_SAND_QUEEN_CLAIM_LIFE_NAME,
						Strings.SKILL_SAND_QUEEN_CLAIM_LIFE,
						Strings.SKILL_SAND_QUEEN_CLAIM_LIFE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SAND_QUEEN_CURSE_NAME,
						Strings.SKILL_SAND_QUEEN_CURSE,
						Strings.SKILL_SAND_QUEEN_CURSE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SAND_QUEEN_SUMMON_NAME,
						Strings.SKILL_SAND_QUEEN_SUMMON,
						Strings.SKILL_SAND_QUEEN_SUMMON_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME,
						Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS,
						Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Mind-Eater",
                HEROES_MIND_EATER_NAME,
                HEROES_MIND_EATER_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                         SKILL_MIND_EATER_PARASITE_NAME,
						 Strings.SKILL_MIND_EATER_PARASITE,
						 Strings.SKILL_MIND_EATER_PARASITE_STATS
                    ),
                    new SkillStrings
                    (
                         SKILL_MIND_EATER_BLACK_HOLE_NAME,
						 Strings.SKILL_MIND_EATER_BLACK_HOLE,
						 Strings.SKILL_MIND_EATER_BLACK_HOLE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_MIND_EATER_HIVE_MIND_NAME,
						Strings.SKILL_MIND_EATER_HIVE_MIND,
						Strings.SKILL_MIND_EATER_HIVE_MIND_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_MIND_EATER_DEVOUR_MIND_NAME,
						Strings.SKILL_MIND_EATER_DEVOUR_MIND,
						Strings.SKILL_MIND_EATER_DEVOUR_MIND_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Sunbird",
                HEROES_SUNBIRD_NAME,
                HEROES_SUNBIRD_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_SUNBIRD_ENFLAME_NAME,
						Strings.SKILL_SUNBIRD_ENFLAME,
						Strings.SKILL_SUNBIRD_ENFLAME_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SUNBIRD_FIREWALL_NAME,
						Strings.SKILL_SUNBIRD_FIREWALL,
						Strings.SKILL_SUNBIRD_FIREWALL_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SUNBIRD_FLAME_OF_HOPE_NAME,
						Strings.SKILL_SUNBIRD_FLAME_OF_HOPE,
						Strings.SKILL_SUNBIRD_FLAME_OF_HOPE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_SUNBIRD_REBIRTH_NAME,
						Strings.SKILL_SUNBIRD_REBIRTH,
						Strings.SKILL_SUNBIRD_REBIRTH_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Pill Bug",
                HEROES_PILL_BUG_NAME,
                HEROES_PILL_BUG_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_PILL_BUG_CHAKRAM_NAME,
						Strings.SKILL_PILL_BUG_CHAKRAM,
						Strings.SKILL_PILL_BUG_CHAKRAM_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_PILL_BUG_FLASH_BOMB_NAME,
						Strings.SKILL_PILL_BUG_FLASH_BOMB,
						Strings.SKILL_PILL_BUG_FLASH_BOMB_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_PILL_BUG_BURROW_NAME,
						Strings.SKILL_PILL_BUG_BURROW,
						Strings.SKILL_PILL_BUG_BURROW_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME,
						Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB,
						Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Red Storm",
                HEROES_RED_STORM_NAME,
                HEROES_RED_STORM_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_RED_STORM_CHARGE_NAME,
						Strings.SKILL_RED_STORM_CHARGE,
						Strings.SKILL_RED_STORM_CHARGE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RED_STORM_CALADBOLG_NAME,
						Strings.SKILL_RED_STORM_CALADBOLG,
						Strings.SKILL_RED_STORM_CALADBOLG_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RED_STORM_PUSH_THROUGH_NAME,
						Strings.SKILL_RED_STORM_PUSH_THROUGH,
						Strings.SKILL_RED_STORM_PUSH_THROUGH_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_RED_STORM_SHATTER_BLOW_NAME,
						Strings.SKILL_RED_STORM_SHATTER_BLOW,
						Strings.SKILL_RED_STORM_SHATTER_BLOW_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Ghost Emperor",
                HEROES_GHOST_EMPEROR_NAME,
                HEROES_GHOST_EMPEROR_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_EMPEROR_CHI_BLAST_NAME,
						Strings.SKILL_EMPEROR_CHI_BLAST,
						Strings.SKILL_EMPEROR_CHI_BLAST_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_EMPEROR_SPIRITFORM_NAME,
						Strings.SKILL_EMPEROR_SPIRITFORM,
						Strings.SKILL_EMPEROR_SPIRITFORM_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_EMPEROR_INSPIRE_NAME,
						Strings.SKILL_EMPEROR_INSPIRE,
						Strings.SKILL_EMPEROR_INSPIRE_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_EMPEROR_ETERNAL_ARMY_NAME,
						Strings.SKILL_EMPEROR_ETERNAL_ARMY,
						Strings.SKILL_EMPEROR_ETERNAL_ARMY_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Shade Countess",
                HEROES_SHADE_COUNTESS_NAME,
                HEROES_SHADE_COUNTESS_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_DARK_ELF_POISON_BOLT_NAME,
						Strings.SKILL_DARK_ELF_POISON_BOLT,
						Strings.SKILL_DARK_ELF_POISON_BOLT_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME,
						Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS,
						Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_DARK_ELF_GHOST_STEP_NAME,
						Strings.SKILL_DARK_ELF_GHOST_STEP,
						Strings.SKILL_DARK_ELF_GHOST_STEP_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_DARK_ELF_VOID_PORTAL_NAME,
						Strings.SKILL_DARK_ELF_VOID_PORTAL,
						Strings.SKILL_DARK_ELF_VOID_PORTAL_STATS
                    ),
                }
            ),
            new HeroStrings
            (
                "Electric Demon",
                HEROES_ELECTRIC_DEMON_NAME,
                HEROES_ELECTRIC_DEMON_DESCRIPTION,
                new SkillStrings[]
                {
                    new SkillStrings
                    (
                        SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_NAME,
						Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING,
						Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_ELECTRIC_DEMON_STATIC_FIELD_NAME,
						Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD,
						Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_ELECTRIC_DEMON_DUST_DEVIL_NAME,
						Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL,
						Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL_STATS
                    ),
                    new SkillStrings
                    (
                        SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_NAME,
						Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND,
						Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_STATS
                    ),
                }
            ),
        };

        // Post-match suffixes. Each starts with a space so it can follow a count, e.g. "12 Sbires
        // tués".
        Strings.PM_MINIONS_KILLED = " Sbires tu??s";
        Strings.PM_TOWERS_DESTROYED = " Tours d??truites";
        // PM_TOWERS_DESTROYED and PM_HEROES_KILLED follow the same leading-space suffix pattern as
        // PM_MINIONS_KILLED.
        Strings.PM_HEROES_KILLED = " H??ros tu??s";
        // PM_VICTORY_BONUS ends in a colon with no trailing space, unlike the ": " prefixes below.
        // Any gap before the value has to come from where it is placed.
        Strings.PM_VICTORY_BONUS = "Bonus de victoire :";
        Strings.PM_PLAY_AGAIN = "Rejouer";

        // Prefixes ending in ": ". The killed hero's name is appended after them.
        Strings.EVENT_FEEDBACK_ENEMY_HERO_KILLED = "H??ros ennemi ??limin?? : ";
        Strings.EVENT_FEEDBACK_ALLY_HERO_KILLED = "H??ros alli?? ??limin?? : ";
        // The message for the player's own death is a complete sentence with no name slot, unlike
        // the two prefixes above it.
        Strings.EVENT_FEEDBACK_SELECTED_HERO_KILLED = "Vous ??tes mort.";
        Strings.EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED = "Tour ennemie d??truite.";
        Strings.EVENT_FEEDBACK_ALLY_TOWER_DESTROYED = "Tour alli??e d??truite.";
        Strings.EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK = "Votre Tour se fait attaquer.";
        Strings.EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK = "Votre Source se fait attaquer !";
        // A suffix that starts with a space. An ally hero name goes in front of it.
        Strings.EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP = " a gagn?? un niveau.";
        // The level-up banner is typed entirely in capitals. The ally version above is instead a
        // lower-case suffix that follows a hero name.
        Strings.EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP = "GAIN DE NIVEAU";
        // The 30 and 60 are written into the two countdown messages. Each warning time has its own
        // key, and neither message has a number slot.
        Strings.EVENT_FEEDBACK_TIME_RUNNING_OUT = "30 secondes restantes !";
        Strings.EVENT_FEEDBACK_TIME_RUNNING_OUT_60 = "60 secondes restantes !";
        // RETURN_TO_ALTAR begins in lower case, while the _PLAYER variant below is capitalized.
        // The two are separate keys with separate text.
        Strings.EVENT_FEEDBACK_RETURN_TO_ALTAR = "retourne ?? l'Autel";
        Strings.EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER = "Retour ?? l'Autel";
        // A suffix after the count of unspent skill points.
        Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL = " points de comp??tence restants";

        Strings.LOADING = "Chargement...";
        // The tutorial's loading label is just the mode name. The three mission lines below add a
        // goal after the separator.
        Strings.LOADING_MISSION_TUTORIAL = "Didacticiel";
        // Each mission line pairs the mode name with its goal, separated by " : ".
        Strings.LOADING_MISSION_SURVIVAL = "Survie : prot??gez votre Source face ?? l'ennemi";
        Strings.LOADING_MISSION_SOURCE = "Guerre de la Source : d??truisez la Source de l'ennemi";
        Strings.LOADING_MISSION_TIMEATTACK = "Attaque rapide : h??tez-vous de d??truire la Source de l'ennemi";
        // The sub-objective lines start with "- " so they stack as a list under the mission line.
        // The STAGES_SUBMISSION_* keys further down hold the matching short titles without the
        // dash or explanation.
        Strings.LOADING_SUBMISSION_SOURCENODAMAGE = "- Source invuln??rable : votre Source n'a subi aucun d??g??t.";
        Strings.LOADING_SUBMISSION_INVENCIBILITY = "- Invincibilit?? : un H??ros au moins ne doit pas mourir pendant la partie.";
        // The dominance ratio of 4 is written into the text. Unlike KILLHERO and KILLINGSPREE
        // below, this line has no slot for a number.
        Strings.LOADING_SUBMISSION_DOMINANCE = "- Domination : terrassez 4 fois plus d'ennemis que vos pertes.";
        Strings.LOADING_SUBMISSION_KEEPTOWERS = "- Tours r??sistantes : toutes les Tours alli??es doivent ??tre pr??sentes ?? la fin.";
        Strings.LOADING_SUBMISSION_ONETOWERNODAMAGE = "- La Tour de la r??sistance : une Tour au moins ne doit subir aucun d??g??t.";
        Strings.LOADING_SUBMISSION_ALLTOWERSNODAMAGE = "- Les Tours de la r??sistance : toutes vos Tours ne doivent subir aucun d??g??t.";
        // KILLHERO1 and KILLHERO2 enclose a number: "...terrassez le Boss " + 3 + " fois.". Both
        // halves must keep their spaces.
        Strings.LOADING_SUBMISSION_KILLHERO1 = "- Vaincre le Boss : terrassez le Boss ";
        Strings.LOADING_SUBMISSION_KILLHERO2 = " fois.";
        // KILLINGSPREE1 and KILLINGSPREE2 likewise enclose a number: "... - " + 5 + " ennemis
        // vaincus à la suite.".
        Strings.LOADING_SUBMISSION_KILLINGSPREE1 = "- Tueur en s??rie - ";
        Strings.LOADING_SUBMISSION_KILLINGSPREE2 = " ennemis vaincus ?? la suite.";
        // A heading for the bonus selection shown during loading, with no value appended.
        Strings.LOADING_ITEMS_TITLE = "Vous pouvez am??liorer vos r??sultats avec ces bonus";

        // Game map titles
        Strings.MAP_QUICKMATCH_NAME = "parties rapides";
        // Quick matches are the first entry of MAP_DESCRIPTIONS. Their name starts in lower case,
        // as does the tutorial's.
        Strings.MAP_QUICKMATCH_DESCRIPTION = "Les parties rapides ne conf??rent aucune Exp??rience. Elles vous permettent de vous entra??ner et de gagner de l'or.";
        Strings.MAP_TUTORIAL_NAME = "didacticiel";
        Strings.MAP_TUTORIAL_DESCRIPTION = "D??couvrez les r??gles du jeu gr??ce au Didacticiel.";
        // Campaign map names carry their own number prefix. MAP_01 shows "1." and sits at index 2
        // of MAP_DESCRIPTIONS, so a map's array index is its number plus one.
        Strings.MAP_01_NAME = "1. Au commencement";
        Strings.MAP_01_DESCRIPTION = "Les Tours et les Sources sont immunis??es aux comp??tences. Seules les attaques normales peuvent les affecter.";
        Strings.MAP_02_NAME = "2. Deux adversaires";
        Strings.MAP_02_DESCRIPTION = "?? chaque fois qu'un H??ros meurt, il lui faut plus de temps pour r??appara??tre.";
        Strings.MAP_03_NAME = "3. Sentier de la guerre";
        Strings.MAP_03_DESCRIPTION = "Les cartes de niveau sup??rieur rapportent plus d'or et d'Exp??rience.";
        Strings.MAP_04_NAME = "4. Deux voies";
        Strings.MAP_04_DESCRIPTION = "Terminer les deux sous-qu??tes d'une carte permet de gagner des cristaux, mais une seule fois par carte.";
        Strings.MAP_05_NAME = "5. Boss : Contre-la-montre";
        Strings.MAP_05_DESCRIPTION = "Les cartes Attaque rapide disposent d'un temps limit?? et les ennemis deviennent de plus en plus forts au fur et ?? mesure.";
        Strings.MAP_06_NAME = "6. Survie";
        Strings.MAP_06_DESCRIPTION = "Les cartes Survie n??cessitent que vous surviviez un certain temps.";
        Strings.MAP_07_NAME = "7. Ennemis futurs";
        Strings.MAP_07_DESCRIPTION = "Au fur et ?? mesure que les H??ros progressent de niveau et que leurs pouvoirs s'am??liorent, ils deviennent plus sp??cialis??s.";
        Strings.MAP_08_NAME = "8. Port??e lointaine";
        // This hint refers to level 30. The stat tables above give eight levels to normal skills
        // and six to ultimates, and nothing in this loader computes the number.
        Strings.MAP_08_DESCRIPTION = "Au niveau 30, vous disposerez suffisamment de points de comp??tence pour am??liorer toutes vos comp??tences au maximum.";
        Strings.MAP_09_NAME = "9. Cultures";
        // This hint restates the self-damage of the Red Storm's Shatter Blow described in
        // SKILL_RED_STORM_SHATTER_BLOW. Both texts must agree if the skill changes.
        Strings.MAP_09_DESCRIPTION = "De nombreuses comp??tences ultimes poss??dent des inconv??nients. Le Fracassement de la Temp??te rouge lui inflige ??galement des d??g??ts.";
        Strings.MAP_10_NAME = "10. Boss : Assaut";
        Strings.MAP_10_DESCRIPTION = "Les cartes de Boss sont plus difficiles que les cartes ordinaires. Entra??nez-vous bien avant de les mettre ?? l'??preuve !";
        Strings.MAP_11_NAME = "11. Modernit??";
        Strings.MAP_11_DESCRIPTION = "Chaque H??ros est expert dans un r??le sp??cifique. Testez-les tous et formez la meilleure des ??quipes.";
        Strings.MAP_12_NAME = "12. Tomb??e de la nuit";
        Strings.MAP_12_DESCRIPTION = "Essayez de remporter des parties Attaque rapide le plus vite possible. Leur difficult?? augmente avec le temps.";
        Strings.MAP_13_NAME = "13.  Chefs";
        Strings.MAP_13_DESCRIPTION = "Choisissez des H??ros avec des comp??tences d??fensives pour les parties Survie.";
        Strings.MAP_14_NAME = "14.  Tanks";
        Strings.MAP_14_DESCRIPTION = "Concentrez le plus de d??g??ts possible pour ??liminer les ennemis les plus r??sistants.";
        Strings.MAP_15_NAME = "15.  Boss : R??volution";
        Strings.MAP_15_DESCRIPTION = "Face ?? deux H??ros qui peuvent infliger des d??g??ts rapides, l'attaque peut ??tre la seule d??fense.";
        Strings.MAP_16_NAME = "16. Ascension";
        Strings.MAP_16_DESCRIPTION = "Les am??liorations ?? zone d'effet permettent g??n??ralement ?? vos Sbires de remporter le combat face ?? l'ennemi.";
        Strings.MAP_17_NAME = "17. Un seul homme";
        Strings.MAP_17_DESCRIPTION = "Utilisez des comp??tences de D??placement pour acc??der aux combats??? ou fuir ceux que vous ne pouvez pas gagner.";
        Strings.MAP_18_NAME = "18. Aube";
        Strings.MAP_18_DESCRIPTION = "Associez le Crois?? avec des H??ros aux puissants pouvoirs offensifs. Il les prot??gera plus longtemps.";
        Strings.MAP_19_NAME = "19. Contr??le de la bataille";
        Strings.MAP_19_DESCRIPTION = "Ne vous dispersez pas, tous les ennemis de cette carte peuvent ??tourdir vos H??ros.";
        Strings.MAP_20_NAME = "20. Boss : La Chasseresse";
        Strings.MAP_20_DESCRIPTION = "Les ennemis plus puissants peuvent g??n??ralement fuir les combats trop d??s??quilibr??s, sauf si vous les arr??tez.";
        Strings.MAP_21_NAME = "21. Ciel enflamm??";
        Strings.MAP_21_DESCRIPTION = "Les d??g??ts r??p??t??s et continus peuvent rapidement avoir raison de vous. Faites le plein de potions de soin !";
        Strings.MAP_22_NAME = "22. La Ligue de l'Ing??nieur";
        Strings.MAP_22_DESCRIPTION = "Associez la vitesse et la port??e de la Voleuse d'??mes pour harceler vos ennemis sur la carte tout enti??re.";
        Strings.MAP_23_NAME = "23. Gardiens antiques";
        Strings.MAP_23_DESCRIPTION = "Essayez d'associer des comp??tences dot??es d'effets d'affaiblissement similaires pour ??liminer vos ennemis.";
        Strings.MAP_24_NAME = "24. Invasion";
        Strings.MAP_24_DESCRIPTION = "Les H??ros les plus rapides peuvent souvent retarder la progression de l'ennemi et vous faire gagner du temps.";
        Strings.MAP_25_NAME = "25. Boss : La D??fense rouge";
        Strings.MAP_25_DESCRIPTION = "Les ennemis utilisant des attaques ?? distance peuvent ??tre redoutables si vous ne les ??liminez pas rapidement.";
        Strings.MAP_26_NAME = "26. Gardiens de la paix";
        Strings.MAP_26_DESCRIPTION = "Certaines comp??tences, comme le Terrier du Cloporte, permettent aux H??ros de se montrer agressifs.";
        Strings.MAP_27_NAME = "27. Tueurs d'hommes";
        Strings.MAP_27_DESCRIPTION = "Le Saut, la R??g??n??ration et la Possession font du Destructeur le personnage id??al pour d??truire les Tours.";
        Strings.MAP_28_NAME = "28. Esprit de vengeance";
        Strings.MAP_28_DESCRIPTION = "L'attaque peut ??tre la meilleure des d??fenses. ?? chaque fois qu'un ennemi est tu??, son temps de r??apparition est allong??.";
        Strings.MAP_29_NAME = "29. Coup de marteau";
        Strings.MAP_29_DESCRIPTION = "La R??sistance de la Temp??te rouge lui permet d'utiliser le Fracassement sans subir de d??g??ts.";
        Strings.MAP_30_NAME = "30. Boss : Aucune d??fense";
        Strings.MAP_30_DESCRIPTION = "Les Bonus peuvent changer le cours de n'importe quelle bataille.";
        Strings.MAP_31_NAME = "31. L'Empereur";
        Strings.MAP_31_DESCRIPTION = "N'attaquez pas l'Empereur fant??me lorsqu'il adopte sa Forme spirituelle.";
        Strings.MAP_32_NAME = "32. La Comtesse";
        Strings.MAP_32_DESCRIPTION = "Essayez d'esquiver le Carreau empoisonn?? de la Comtesse des ombres pour r??duire sa capacit?? ?? infliger des d??g??ts.";
        Strings.MAP_33_NAME = "33. Seuls";
        Strings.MAP_33_DESCRIPTION = "Avec des Sbires et des Tours faibles, les H??ros doivent se d??brouiller seuls.";
        Strings.MAP_34_NAME = "34. Ma??tres de puissance";
        Strings.MAP_34_DESCRIPTION = "Dans ce d??fi, affrontez les trois H??ros les plus puissants du multivers.";
        Strings.MAP_35_NAME = "35. Ma??tres de l'esprit";
        Strings.MAP_35_DESCRIPTION = "Ces trois H??ros utiliseront leur esprit pour vous arr??ter.";
        Strings.MAP_36_NAME = "36. Les comp??tences";
        Strings.MAP_36_DESCRIPTION = "Affrontez trois H??ros aux fantastiques comp??tences.";
        Strings.MAP_37_NAME = "37. Forces du bien";
        Strings.MAP_37_DESCRIPTION = "Les trois plus grands H??ros du multivers s'allient.";
        Strings.MAP_38_NAME = "38. Forces du mal";
        Strings.MAP_38_DESCRIPTION = "Les trois plus redoutables sc??l??rats du multivers se sont alli??s.";
        Strings.MAP_39_NAME = "39. La neutralit??";
        Strings.MAP_39_DESCRIPTION = "Les trois H??ros les plus ??quilibr??s du multivers ont form?? une alliance.";
        Strings.MAP_40_NAME = "40. Boss : Pas de temps";
        // MAP_DESCRIPTIONS ends up with 42 entries: quick match, tutorial, then maps 1 to 40. Map
        // 40 therefore sits at index 41, the last one.
        Strings.MAP_40_DESCRIPTION = "Vous disposez d'un temps tr??s court pour d??truire la Source ennemie.";

        // MAP_DESCRIPTIONS index order is quick match, then the tutorial, then maps 1 to 40. Index
        // 2 is map 1. Inserting or reordering entries shifts which text every later map index
        // shows.
        Strings.MAP_DESCRIPTIONS =
			new MapStrings[]
        {
            new MapStrings(MAP_QUICKMATCH_NAME,MAP_QUICKMATCH_DESCRIPTION),
            new MapStrings( MAP_TUTORIAL_NAME, MAP_TUTORIAL_DESCRIPTION ),
            new MapStrings( MAP_01_NAME, MAP_01_DESCRIPTION ),
            new MapStrings( MAP_02_NAME, MAP_02_DESCRIPTION ),
            new MapStrings( MAP_03_NAME, MAP_03_DESCRIPTION ),
            new MapStrings( MAP_04_NAME, MAP_04_DESCRIPTION ),
            new MapStrings( MAP_05_NAME, MAP_05_DESCRIPTION ),
            new MapStrings( MAP_06_NAME, MAP_06_DESCRIPTION ),
            new MapStrings( MAP_07_NAME, MAP_07_DESCRIPTION ),
            new MapStrings( MAP_08_NAME, MAP_08_DESCRIPTION ),
            new MapStrings( MAP_09_NAME, MAP_09_DESCRIPTION ),
            new MapStrings( MAP_10_NAME, MAP_10_DESCRIPTION ),
            new MapStrings( MAP_11_NAME, MAP_11_DESCRIPTION ),
            new MapStrings( MAP_12_NAME, MAP_12_DESCRIPTION ),
            new MapStrings( MAP_13_NAME, MAP_13_DESCRIPTION ),
            new MapStrings( MAP_14_NAME, MAP_14_DESCRIPTION ),
            new MapStrings( MAP_15_NAME, MAP_15_DESCRIPTION ),
            new MapStrings( MAP_16_NAME, MAP_16_DESCRIPTION ),
            new MapStrings( MAP_17_NAME, MAP_17_DESCRIPTION ),
            new MapStrings( MAP_18_NAME, MAP_18_DESCRIPTION ),
            new MapStrings( MAP_19_NAME, MAP_19_DESCRIPTION ),
            new MapStrings( MAP_20_NAME, MAP_20_DESCRIPTION ),
            new MapStrings( MAP_21_NAME, MAP_21_DESCRIPTION ),
            new MapStrings( MAP_22_NAME, MAP_22_DESCRIPTION ),
            new MapStrings( MAP_23_NAME, MAP_23_DESCRIPTION ),
            new MapStrings( MAP_24_NAME , MAP_24_DESCRIPTION ),
            new MapStrings( MAP_25_NAME, MAP_25_DESCRIPTION ),
            new MapStrings( MAP_26_NAME, MAP_26_DESCRIPTION ),
            new MapStrings( MAP_27_NAME, MAP_27_DESCRIPTION ),
            new MapStrings( MAP_28_NAME, MAP_28_DESCRIPTION ),
            new MapStrings( MAP_29_NAME, MAP_29_DESCRIPTION ),
            new MapStrings( MAP_30_NAME, MAP_30_DESCRIPTION ),
            new MapStrings( MAP_31_NAME, MAP_31_DESCRIPTION ),
            new MapStrings( MAP_32_NAME, MAP_32_DESCRIPTION ),
            new MapStrings( MAP_33_NAME, MAP_33_DESCRIPTION ),
            new MapStrings( MAP_34_NAME, MAP_34_DESCRIPTION ),
            new MapStrings( MAP_35_NAME, MAP_35_DESCRIPTION ),
            new MapStrings( MAP_36_NAME, MAP_36_DESCRIPTION ),
            new MapStrings( MAP_37_NAME, MAP_37_DESCRIPTION ),
            new MapStrings( MAP_38_NAME, MAP_38_DESCRIPTION ),
            new MapStrings( MAP_39_NAME, MAP_39_DESCRIPTION ),
            new MapStrings(MAP_40_NAME, MAP_40_DESCRIPTION),
        };

        // Names and descriptions of shop items. These are assigned before ITEM_DESCRIPTION so that
        // the array can read them.
        Strings.ITEM_SHADOW_DAGGER_NAME = "Dague d'ombre";
        // Each item gets a _NAME field and usually a _DESCRIPTION. The higher tiers of a family,
        // such as ITEM_HEALING or ITEM_MARK_OF_CAUTION, get only a name here, while their
        // description fields read by ITEM_DESCRIPTION keep whatever value Strings already held.
        Strings.ITEM_SHADOW_DAGGER_DESCRIPTION = "Cette arme redoutable permet au H??ros ?? la fois de s'approcher et de tuer sa cible";
        Strings.ITEM_LIFE_PENDANT_NAME = "Pendentif de sant??";
        Strings.ITEM_LIFE_PENDANT_DESCRIPTION = "Ce pendentif permet au H??ros de se r??g??n??rer constamment sur le champ de bataille";
        Strings.ITEM_FIRE_STAFF_NAME = "B??ton de feu";
        Strings.ITEM_FIRE_STAFF_DESCRIPTION = "Ce b??ton permet au H??ros de lancer ses comp??tences plus souvent ; il permet ??galement de projeter de puissantes Boules de feu";
        Strings.ITEM_SCROLL_OF_GEOMANCY_NAME = "Parchemin de g??omancie";
        Strings.ITEM_SCROLL_OF_GEOMANCY_DESCRIPTION = "Ce parchemin myst??rieux permet au H??ros ?? la fois de se d??placer et de lancer des sorts plus rapidement, et ??galement de se t??l??porter ?? sa Source";
        Strings.ITEM_NEXUS_SWORD_NAME = "??p??e de force";
        Strings.ITEM_NEXUS_SWORD_DESCRIPTION = "La lame la plus aff??t??e du multivers renforce le H??ros au combat";
        Strings.ITEM_BOOTS_OF_SPEED_NAME = "Bottes de rapidit??";
        Strings.ITEM_BOOTS_OF_SPEED_DESCRIPTION = "Elles permettent ?? tout H??ros aventurier de se d??placer plus rapidement";
        Strings.ITEM_BLOOD_AMULET_NAME = "Amulette sanguinaire";
        Strings.ITEM_BLOOD_AMULET_DESCRIPTION = "Le port de cette amulette augmente consid??rablement la r??sistance du H??ros";
        Strings.ITEM_MANY_POINTED_CHARM_NAME = "Porte-bonheur ?? branches";
        Strings.ITEM_MANY_POINTED_CHARM_DESCRIPTION = "Il am??liore l'utilisation des comp??tences et conf??re au H??ros un bonus suppl??mentaire ?? chaque am??lioration";
        Strings.ITEM_SILVER_MAIL_NAME = "Cotte de mailles";
        Strings.ITEM_SILVER_MAIL_DESCRIPTION = "Cette armure est si l??g??re que vous vous d??placez plus rapidement";
        Strings.ITEM_PLATE_MAIL_NAME = "Armure de plaques";
        Strings.ITEM_PLATE_MAIL_DESCRIPTION = "C'est l'armure la plus r??sistante que vous pourrez acheter";
        Strings.ITEM_FINE_ARMOR_NAME = "Amure d'exception";
        Strings.ITEM_SUPERIOR_ARMOR_NAME = "Armure sup??rieure";
        Strings.ITEM_PERFECT_ARMOR_NAME = "Armure parfaite";
        // The three armor descriptions carry +2, +4 and +7 in their text. The consumable stat rows
        // in ITEM_DESCRIPTION repeat those numbers separately, so a balance change must update
        // both.
        Strings.ITEM_FINE_ARMOR_DESCRIPTION = "Prot??gez encore plus votre H??ros avec cette armure ; elle conf??re un bonus de +2 en Armure";
        Strings.ITEM_SUPERIOR_ARMOR_DESCRIPTION = "Prot??gez encore plus votre H??ros avec cette armure ; elle conf??re un bonus de +4 en Armure";
        Strings.ITEM_PERFECT_ARMOR_DESCRIPTION = "Prot??gez encore plus votre H??ros avec cette armure ; elle conf??re un bonus de +7 en Armure";
        Strings.ITEM_MINOR_HEALING_NAME = "Soin mineur";
        // The 50 HP promised here matches the stat text in ITEM_DESCRIPTION: 10 per second for
        // "5s" gives 10 × 5 = 50.
        Strings.ITEM_MINOR_HEALING_DESCRIPTION = "Pas besoin de l'Autel lorsque vous pouvez r??cup??rer 50 PV avec une seule potion !";
        Strings.ITEM_HEALING_NAME = "Soin";
        Strings.ITEM_MAJOR_HEALING_NAME = "Soin majeur";
        Strings.ITEM_FINE_WEAPON_NAME = "Arme d'exception";
        // The +3 Attack in this text matches the Fine Weapon row of ITEM_DESCRIPTION, which shows
        // "+3" with a "45s" duration.
        Strings.ITEM_FINE_WEAPON_DESCRIPTION = "Cette arme superbe vous conf??re un bonus de +3 en Attaque";
        Strings.ITEM_SUPERIOR_WEAPON_NAME = "Arme sup??rieure";
        Strings.ITEM_PERFECT_WEAPON_NAME = "Arme parfaite";
        Strings.ITEM_FINE_BOOTS_NAME = "Bottes d'exception";
        // The +20 Movement here matches the Fine Boots stat text and row in ITEM_DESCRIPTION.
        Strings.ITEM_FINE_BOOTS_DESCRIPTION = "Ces bottes de qualit?? vous permettent de vous d??placer plus rapidement ; elles conf??rent un bonus de +20 en D??placement";
        Strings.ITEM_SUPERIOR_BOOTS_NAME = "Bottes sup??rieures";
        Strings.ITEM_PERFECT_BOOTS_NAME = "Bottes parfaites";
        Strings.ITEM_MINOR_FOCUS_POTION_NAME = "Concentration mineure";
        // The +30 skill-cooldown bonus in this text matches the Minor Focus row, "30" over "45s".
        Strings.ITEM_MINOR_FOCUS_POTION_DESCRIPTION = "Utilisez plus souvent toutes vos comp??tences gr??ce ?? un bonus de +30 aux d??lais de comp??tences";
        Strings.ITEM_FOCUS_POTION_NAME = "Concentration";
        Strings.ITEM_MAJOR_FOCUS_POTION_NAME = "Concentration majeure";
        Strings.ITEM_TOWNGATE_NAME = "Portail d'entr??e";
        Strings.ITEM_TOWNGATE_DESCRIPTION = "Ne perdez pas de temps ?? rejoindre votre Base, utilisez le portail d'entr??e";
        Strings.ITEM_TELEPORT_ENGINE_NAME = "Dispositif de t??l??portation";
        Strings.ITEM_TELEPORT_ENGINE_DESCRIPTION = "Gr??ce ?? lui, vous pouvez acc??der instantan??ment ?? chaque endroit du champ de bataille";
        Strings.ITEM_SYMBOL_OF_CAUTION_NAME = "Symbole de prudence";
        // The +2 Armor for nearby allies matches the Symbol of Caution entry, which lasts "30s" in
        // a circle of size 6.
        Strings.ITEM_SYMBOL_OF_CAUTION_DESCRIPTION = "Am??liorez la r??sistance de votre ??quipe ; cet objet conf??re un bonus de +2 en Armure ?? tous les proches";
        Strings.ITEM_MARK_OF_CAUTION_NAME = "Marque de prudence";
        Strings.ITEM_EMBLEM_OF_CAUTION_NAME = "Embl??me de prudence";
        Strings.ITEM_SYMBOL_OF_LIFE_NAME = "Symbole de vie";
        // The 50 HP here matches the stat text: 10 per second for "5s" in the circle gives 10 × 5
        // = 50.
        Strings.ITEM_SYMBOL_OF_LIFE_DESCRIPTION = "Ne baissez pas les bras et regagnez 50 PV !";
        Strings.ITEM_MARK_OF_LIFE_NAME = "Marque de vie";
        Strings.ITEM_EMBLEM_OF_LIFE_NAME = "Embl??me de vie";
        Strings.ITEM_SYMBOL_OF_WRATH_NAME = "Symbole de col??re";
        // The wrath, speed and focus symbol descriptions state +3 Attack, +20 Movement and +30
        // cooldowns. These match the first-tier ITEM_DESCRIPTION entries, while the Mark and
        // Emblem tiers carry their larger values only in the stat text.
        Strings.ITEM_SYMBOL_OF_WRATH_DESCRIPTION = "Faites le d??sespoir de votre ennemi en conf??rant un bonus de +3 en Attaque ?? tous les alli??s proches";
        Strings.ITEM_MARK_OF_WRATH_NAME = "Marque de col??re";
        Strings.ITEM_EMBLEM_OF_WRATH_NAME = "Embl??me de col??re";
        Strings.ITEM_SYMBOL_OF_SPEED_NAME = "Symbole de vitesse";
        Strings.ITEM_SYMBOL_OF_SPEED_DESCRIPTION = "Ne laissez pas vos alli??s sur le carreau en conf??rant un bonus de +20 en D??placement ?? tous les alli??s proches";
        Strings.ITEM_MARK_OF_SPEED_NAME = "Marque de vitesse";
        Strings.ITEM_EMBLEM_OF_SPEED_NAME = "Embl??me de vitesse";
        Strings.ITEM_SYMBOL_OF_FOCUS_NAME = "Symbole de concentration";
        Strings.ITEM_SYMBOL_OF_FOCUS_DESCRIPTION = "Ne perdez pas votre concentration et celles de vos alli??s gr??ce ?? ce bonus de +30 aux d??lais de comp??tences";
        Strings.ITEM_MARK_OF_FOCUS_NAME = "Marque de concentration";
        Strings.ITEM_EMBLEM_OF_FOCUS_NAME = "Embl??me de concentration";
        Strings.ITEM_CORROSIVE_POTION_NAME = "Potion corrosive";
        // The 64 damage here is derived in the stat text: 8 per second for "8s" gives 8 × 8 = 64,
        // with -2 Armor.
        Strings.ITEM_CORROSIVE_POTION_DESCRIPTION = "Terrassez vos ennemis avec une potion corrosive, qui inflige 64 points de d??g??ts et conf??re un malus de -2 en Armure";
        Strings.ITEM_ACID_POTION_NAME = "Potion d'acide";
        Strings.ITEM_ORB_OF_TREMOR_NAME = "Sph??re de secousse";
        // The 30 damage matches the TOTAL_DAMAGE line of Orb of Tremor, spread over "6s" across
        // the whole arena.
        Strings.ITEM_ORB_OF_TREMOR_DESCRIPTION = "Faites chanceler l'ennemi en infligeant 30 points de d??g??ts ?? tous les H??ros, Sbires et structures ennemis";
        Strings.ITEM_ORB_OF_EARTHQUAKE_NAME = "Tremblement de terre";
        Strings.ITEM_DWARVEN_BOMB_NAME = "Bombe naine";
        // The 50 damage matches the Dwarven Bomb stat text and its single DAMAGE row.
        Strings.ITEM_DWARVEN_BOMB_DESCRIPTION = "Explosez l'ennemi en lui infligeant 50 points de d??g??ts et un effet de recul !";
        Strings.ITEM_GIANT_BOMB_NAME = "Bombe g??ante";
        Strings.ITEM_REPAIR_SPELL_NAME = "Sort de r??paration";
        // The 60 HP matches the Repair Spell stat row, applied to allied buildings over "10s".
        Strings.ITEM_REPAIR_SPELL_DESCRIPTION = "Conservez votre Base en r??parant vos structures de 60 PV !";
        Strings.ITEM_GREATER_REPAIR_NAME = "R??paration majeure";
        Strings.ITEM_EVERFROST_WAND_NAME = "Baguette de givre";
        // The 3 seconds matches the Everfrost Wand's duration row. Its Movement line reads
        // REDUCED_TO followed by " 0".
        Strings.ITEM_EVERFROST_WAND_DESCRIPTION = "Immobilisez vos ennemis pendant 3 secondes gr??ce ?? cette baguette !";
        Strings.ITEM_PERMAFROST_WAND_NAME = "Baguette de givre ??ternel";
        Strings.ITEM_VACUUM_STAFF_NAME = "B??ton de vide";
        // The up-to-40 damage is derived in the stat text: 4 per second for "10s" gives 4 × 10 =
        // 40.
        Strings.ITEM_VACUUM_STAFF_DESCRIPTION = "Emprisonnez vos ennemis avec ce b??ton et infligez-leur jusqu'?? 40 points de d??g??ts !";
        // In ITEM_DESCRIPTION, the ten permanent items come first, from Shadow Dagger to Plate
        // Mail. The consumables follow in families of two or three tiers. The entry order is the
        // only link between an index and an item, so inserting an entry shifts every later one.
        Strings.ITEM_VOID_STAFF_NAME = "B??ton de vide ??ternel";
        // Prefix for the stat text of permanent items. It is concatenated directly before the stat
        // label, with no separator between them.
        Strings.STATS_PERMANENT_EQUIPMENT = "??quipement permanent";
        // ITEM_DESCRIPTION holds one entry per shop item. Permanent equipment passes two arrays of
        // five strings, one per upgrade tier. The first array shows the current tier. The second
        // shows the current value with the next tier's value in parentheses, and "(max)" on the
        // last tier. For example, the sword's tier 2 shows ": +6 (+11)". Consumables pass one stat
        // string instead. Each entry ends with its description and the stat rows.
        Strings.ITEM_DESCRIPTION =
            new ItemStrings[]
            {
            new ItemStrings ( 
				ITEM_SHADOW_DAGGER_NAME,
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +1\n" + SKILL_EFFECT_MOVEMENT + ": +7",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +3\n" + SKILL_EFFECT_MOVEMENT + ": +15\n" + SKILL_EFFECT_TELEPORT_COOLDOWN+ ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +7\n" + SKILL_EFFECT_MOVEMENT + ": +17\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 35s", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +10\n" + SKILL_EFFECT_MOVEMENT + ": +25\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 30s", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +13\n" + SKILL_EFFECT_MOVEMENT + ": +34\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 25s"}, 
				
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +1 (+3)\n" + SKILL_EFFECT_MOVEMENT + ": 7 (+15)\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": N/A(45s)" , 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +3 (+7)\n" + SKILL_EFFECT_MOVEMENT + ": 15 (+17)\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 45s(35s)", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +7 (+10)\n" + SKILL_EFFECT_MOVEMENT + ": 17 (+25)\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 35s(30s)", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +10 (+13)\n" + SKILL_EFFECT_MOVEMENT + ": 25 (+34)\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 30s(25s)", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +13 (max)\n" + SKILL_EFFECT_MOVEMENT + ": 34 (max)\n" + SKILL_EFFECT_TELEPORT_COOLDOWN + ": 25s(max)"}, Strings.ITEM_SHADOW_DAGGER_DESCRIPTION, new SkillStatsStrings[]
            {
            	new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] {"2", "6", "11", "16", "20",})})	,
            
			new ItemStrings(Strings.ITEM_LIFE_PENDANT_NAME, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 0\n" + SKILL_EFFECT_HPS + ": +1", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 6\n" + SKILL_EFFECT_HPS + ": +3", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 10\n" + SKILL_EFFECT_HPS + ": +5", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 14\n" + SKILL_EFFECT_HPS + ": +7", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 18\n" + SKILL_EFFECT_HPS + ": +9"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 0(+6)\n" + SKILL_EFFECT_HPS + ": +1(+3)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +6(+10)\n" + SKILL_EFFECT_HPS + ": +3(+5)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +10(+14)\n" + SKILL_EFFECT_HPS + ": +5(+7)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +14(+18)\n" + SKILL_EFFECT_HPS + ": +7(+9)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": 18(max)\n" + SKILL_EFFECT_HPS + ": +9(max)"}, 
				
				Strings.ITEM_LIFE_PENDANT_DESCRIPTION, 
				new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "2", "6", "11", "16", "20"})
            	}),  
  
            new ItemStrings(ITEM_FIRE_STAFF_NAME, 
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +5\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 10\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +13\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 26\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +21\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 42\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +29\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 58\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +37\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 74\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s"}, 
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +5(+13)\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 10(26)\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s" , 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +13(+21)\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 26(42)\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +21(+29)\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 42(58)\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +29(+37)\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 58(74)\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s", 
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +37(max)\n" + SKILL_EFFECT_FIREBALL_DAMAGE + ": 74(max)\n" + SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s"}, Strings.ITEM_FIRE_STAFF_DESCRIPTION, 
				new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "2", "6", "11", "16", "20"})
            	}),
            	
			new ItemStrings(Strings.ITEM_SCROLL_OF_GEOMANCY_NAME, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +7\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +3\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 45s", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +21\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +12\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 35s", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +36\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +24\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 30s", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +51\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +37\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 25s", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +68\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +48\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 20s"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +7(+21)\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +3(+12)\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 45s(35s)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +21(+36)\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +12(+24)\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 35s(30s)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +36(+51)\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +24(+37)\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 30s(25s)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +51(+68)\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +37(+48)\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 25s(20s)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +68(max)\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +48(max)\n" + SKILL_EFFECT_ALTAR_COOLDOWN + ": 20s(max)"}, 
				
				Strings.ITEM_SCROLL_OF_GEOMANCY_DESCRIPTION, 
				new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "2", "6", "11", "16", "20"})
            	}),
            	
            	
            new ItemStrings(ITEM_NEXUS_SWORD_NAME, 
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +2",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +6"  ,
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +11" ,
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +16" ,
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +20"  }, 
				
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +2 (+6)",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +6 (+11)" ,
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +11 (+16)",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +16 (+20)",
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ATTACK + ": +20 (max)" 
				}, Strings.ITEM_NEXUS_SWORD_DESCRIPTION, new SkillStatsStrings[]
            {
					new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "2", "6", "11", "16", "20"})
            }),


			new ItemStrings(Strings.ITEM_BOOTS_OF_SPEED_NAME, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +11", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +26", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +40", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +54",
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +68"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +11 (+26)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +26 (+40)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +40 (+54)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +54 (+68)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MOVEMENT + ": +68 (max)"}, 
				
				Strings.ITEM_BOOTS_OF_SPEED_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "11", "26", "40", "54", "68"})
            	}),


            new ItemStrings(Strings.ITEM_BLOOD_AMULET_NAME, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +14", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +38", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +62", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +86", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +110"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +14 (+38)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +38 (+62)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +62 (+86)",
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +86 (+110)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_MAX_HP + ": +110 (max)"}, 
				
				Strings.ITEM_BLOOD_AMULET_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "14", "38", "62", "86", "110"})
            	}),
  			
			new ItemStrings(Strings.ITEM_MANY_POINTED_CHARM_NAME,
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +13",
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +32\n" + SKILL_EFFECT_MAX_HP + ": +10", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +44\n" + SKILL_EFFECT_MAX_HP + ": +21\n" + SKILL_EFFECT_MOVEMENT + ": +6",
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +52\n" + SKILL_EFFECT_MAX_HP + ": +27\n" + SKILL_EFFECT_MOVEMENT + ": +13\n" + SKILL_EFFECT_ATTACK + ": +1",
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +60\n" + SKILL_EFFECT_MAX_HP + ": +33\n" + SKILL_EFFECT_MOVEMENT + ": +18\n" + SKILL_EFFECT_ATTACK + ": +3"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +13 (+32)\n" + SKILL_EFFECT_MAX_HP + ": 0 (+10)" , 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +32 (+44)\n" + SKILL_EFFECT_MAX_HP + ": +10 (+21)\n" + SKILL_EFFECT_MOVEMENT + ": 0(+6)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +44 (+52)\n" + SKILL_EFFECT_MAX_HP + ": +21 (+27)\n" + SKILL_EFFECT_MOVEMENT + ": +6 (+13)\n" + SKILL_EFFECT_ATTACK + ": 0 (+1)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +52 (+60)\n" + SKILL_EFFECT_MAX_HP + ": +27 (+33)\n" + SKILL_EFFECT_MOVEMENT + ": +13 (+18)\n" + SKILL_EFFECT_ATTACK + ": +1 (+3)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_SKILL_COOLDOWNS + ": +60 (max)\n" + SKILL_EFFECT_MAX_HP + ": +33 (max)\n" + SKILL_EFFECT_MOVEMENT + ": +18 (max)\n" + SKILL_EFFECT_ATTACK + ": +3 (max)"
            	}, Strings.ITEM_MANY_POINTED_CHARM_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "13", "32", "44", "52", "60"})
					,new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "0", "10", "21", "27", "33"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "0", "0", "6", "13", "18"}),
					new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "0", "0", "0", "1", "3"})
            	}),


            new ItemStrings(Strings.ITEM_SILVER_MAIL_NAME, 
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +1", 
				
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +2\n" + SKILL_EFFECT_MOVEMENT + ": +12", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +3\n" + SKILL_EFFECT_MOVEMENT + ": +23", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +4\n" + SKILL_EFFECT_MOVEMENT + ": +35", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +5\n" + SKILL_EFFECT_MOVEMENT + ": +45"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +1 (+2)\n" + SKILL_EFFECT_MOVEMENT + ": 0 (+12)", 
				
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +2 (+3)\n" + SKILL_EFFECT_MOVEMENT + ": +12 (+23)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +3 (+4)\n" + SKILL_EFFECT_MOVEMENT + ": +23 (+35)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +4 (+5)\n" + SKILL_EFFECT_MOVEMENT + ": +35 (+45)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +5 (max)\n" + SKILL_EFFECT_MOVEMENT + ": +45 (max)"}, 
				
				Strings.ITEM_SILVER_MAIL_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "1", "2", "3", "4", "5"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "0", "12", "23", "35", "45"})
            	}),

            new ItemStrings(Strings.ITEM_PLATE_MAIL_NAME, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +2", 
				
				STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +4\n" + SKILL_EFFECT_MAX_HP + ": +10", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +6\n" + SKILL_EFFECT_MAX_HP + ": +20", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +8\n" + SKILL_EFFECT_MAX_HP + ": +30", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +10\n" + SKILL_EFFECT_MAX_HP + ": +40"}, 
            	
				new string[] { STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +2 (+4)\n" + SKILL_EFFECT_MAX_HP + ": 0 (+10)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +4 (+6)\n" + SKILL_EFFECT_MAX_HP + ": +10 (+20)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +6 (+8)\n" + SKILL_EFFECT_MAX_HP + ": +20 (+30)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +8 (+10)\n" + SKILL_EFFECT_MAX_HP + ": +30 (+40)", 
            	STATS_PERMANENT_EQUIPMENT + SKILL_EFFECT_ARMOR + ": +10 (max)\n" + SKILL_EFFECT_MAX_HP + ": +40 (max)"}, 
				
				Strings.ITEM_PLATE_MAIL_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "2", "4", "6", "8", "10"})
					,new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "0", "10", "20", "30", "40"}),
            	}),


            new ItemStrings(Strings.ITEM_FINE_ARMOR_NAME, 
            	SKILL_EFFECT_DURATION + ": 45s\n" + SKILL_EFFECT_ARMOR + ": +2 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_FINE_ARMOR_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "45s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "2"})
            	}),
            	
            new ItemStrings(Strings.ITEM_SUPERIOR_ARMOR_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_ARMOR + ": +4 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_SUPERIOR_ARMOR_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "4"})
            	}),
            	
            new ItemStrings(Strings.ITEM_PERFECT_ARMOR_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_ARMOR + ": +7 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_PERFECT_ARMOR_DESCRIPTION,  new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "7"})
            	}),
            	

            new ItemStrings(Strings.ITEM_MINOR_HEALING_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_HP_CURRENT + ": 10 " + SKILL_EFFECT_PER_SECOND, 
            	Strings.ITEM_MINOR_HEALING_DESCRIPTION,  new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "10"})
            	}),
            	
            new ItemStrings(Strings.ITEM_HEALING_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_HP_CURRENT + ": 20 " + SKILL_EFFECT_PER_SECOND, 
            	Strings.ITEM_HEALING_DESCRIPTION,  new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "20"})
            	}),
            	
            new ItemStrings(Strings.ITEM_MAJOR_HEALING_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_HP_CURRENT + ": 40 " + SKILL_EFFECT_PER_SECOND, 
            	Strings.ITEM_MAJOR_HEALING_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "40"})
            	}),
            	

            new ItemStrings(Strings.ITEM_FINE_WEAPON_NAME, 
            	SKILL_EFFECT_DURATION + ": 45s\n" + SKILL_EFFECT_ATTACK + ": +3 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_FINE_WEAPON_DESCRIPTION,  new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "45s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "3"})
            	}),
            	
            new ItemStrings(Strings.ITEM_SUPERIOR_WEAPON_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_ATTACK + ": +6 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_SUPERIOR_WEAPON_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "6"})
            	}),
            	
            new ItemStrings(Strings.ITEM_PERFECT_WEAPON_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_ATTACK + ": +12 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_PERFECT_WEAPON_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "12"})
            	}),


            new ItemStrings(Strings.ITEM_FINE_BOOTS_NAME, 
            	SKILL_EFFECT_DURATION + ": 45s\n" + SKILL_EFFECT_MOVEMENT + ": +20 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_FINE_BOOTS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "45s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "20"})
            	}),
            	
            new ItemStrings(Strings.ITEM_SUPERIOR_BOOTS_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_MOVEMENT + ": +35 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_SUPERIOR_BOOTS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "35"})
            	}),
            	
            new ItemStrings(Strings.ITEM_PERFECT_BOOTS_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_MOVEMENT + ": +50 " + SKILL_EFFECT_USER, 
            	Strings.ITEM_PERFECT_BOOTS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "50"})
            	}),


            new ItemStrings(Strings.ITEM_MINOR_FOCUS_POTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 45s\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +30", 
            	Strings.ITEM_MINOR_FOCUS_POTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "45s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "30"})
            	}),
            	
            new ItemStrings(Strings.ITEM_FOCUS_POTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +55", 
            	Strings.ITEM_FOCUS_POTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "55"})
            	}),
            	
            new ItemStrings(Strings.ITEM_MAJOR_FOCUS_POTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 80s\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +80", 
            	Strings.ITEM_MAJOR_FOCUS_POTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "80s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "80"})
            	}),

            
            new ItemStrings(Strings.ITEM_TOWNGATE_NAME, 
            	SKILL_EFFECT_CAST_TIME+ ": 5s\n" + SKILL_EFFECT_TELEPORT_BASE, 
            	Strings.ITEM_TOWNGATE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
            	}),
            	
            new ItemStrings(Strings.ITEM_TELEPORT_ENGINE_NAME, 
            	SKILL_EFFECT_CAST_TIME + ": 5s\n" + SKILL_EFFECT_TELEPORT_RANGE, 
            	Strings.ITEM_TELEPORT_ENGINE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
            	}),


            new ItemStrings(Strings.ITEM_SYMBOL_OF_CAUTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 30s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ARMOR + ": +2 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_SYMBOL_OF_CAUTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "30s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "2"})
            	}),
            	
            new ItemStrings(Strings.ITEM_MARK_OF_CAUTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ARMOR + ": +4 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_MARK_OF_CAUTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "4"})
            	}),
            	
            new ItemStrings(Strings.ITEM_EMBLEM_OF_CAUTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ARMOR + ": +7 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_EMBLEM_OF_CAUTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "7"})
            	}),


            new ItemStrings(Strings.ITEM_SYMBOL_OF_LIFE_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_HP_CURRENT + ": +10 " + SKILL_EFFECT_PER_SECOND + " " + SKILL_EFFECT_ALL_ALLIES, 
            	ITEM_SYMBOL_OF_LIFE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "10"}),
            	}),
            	
            new ItemStrings(Strings.ITEM_MARK_OF_LIFE_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_HP_CURRENT + ": +20 " + SKILL_EFFECT_PER_SECOND + " " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_MARK_OF_LIFE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "20"})
            	}),
            	
            new ItemStrings(Strings.ITEM_EMBLEM_OF_LIFE_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_HP_CURRENT + ": +40 " + SKILL_EFFECT_PER_SECOND + " " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_EMBLEM_OF_LIFE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "40"})
            	}),

            
            new ItemStrings(Strings.ITEM_SYMBOL_OF_WRATH_NAME, 
            	SKILL_EFFECT_DURATION + ": 30s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ATTACK + ": +3 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_SYMBOL_OF_WRATH_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "30s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "3"})
            	}),
            	
            new ItemStrings(Strings.ITEM_MARK_OF_WRATH_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ATTACK + ": +6 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_MARK_OF_WRATH_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "6"})
            	}),
            	
            new ItemStrings(Strings.ITEM_EMBLEM_OF_WRATH_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_ATTACK + ": +12 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_EMBLEM_OF_WRATH_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "12"})
            	}),


            new ItemStrings(Strings.ITEM_SYMBOL_OF_SPEED_NAME, 
            	SKILL_EFFECT_DURATION + ": 30s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_MOVEMENT + ": +20 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_SYMBOL_OF_SPEED_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "30s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "20"})
            	}),
            	
            new ItemStrings(Strings.ITEM_MARK_OF_SPEED_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_MOVEMENT + ": +35 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_MARK_OF_SPEED_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "35"})
            	}),
            	
            new ItemStrings(Strings.ITEM_EMBLEM_OF_SPEED_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_MOVEMENT + ": +50 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_EMBLEM_OF_SPEED_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "50"})
            	}),

            
            new ItemStrings(Strings.ITEM_SYMBOL_OF_FOCUS_NAME, 
            	SKILL_EFFECT_DURATION + ": 30s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE  + ", 6\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +30 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_SYMBOL_OF_FOCUS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "30s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "30"})
            	}),

            new ItemStrings(Strings.ITEM_MARK_OF_FOCUS_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE  + ", 6\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +55 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_MARK_OF_FOCUS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "55"})
            	}),

            new ItemStrings(Strings.ITEM_EMBLEM_OF_FOCUS_NAME, 
            	SKILL_EFFECT_DURATION + ": 60s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE  + ", 6\n" + SKILL_EFFECT_SKILL_COOLDOWNS + ": +80 " + SKILL_EFFECT_ALL_ALLIES, 
            	Strings.ITEM_EMBLEM_OF_FOCUS_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "60s"})
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "80"})
            	}),


            new ItemStrings(Strings.ITEM_CORROSIVE_POTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 8s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE  + ", 6\n" + SKILL_EFFECT_DAMAGE + ": 8 " + SKILL_EFFECT_PER_SECOND + "\n" + SKILL_EFFECT_ARMOR + ": -2", 
            	Strings.ITEM_CORROSIVE_POTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "8s"})
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "8"}),
					new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "-2"})
            	}),
            	
            new ItemStrings(Strings.ITEM_ACID_POTION_NAME, 
            	SKILL_EFFECT_DURATION + ": 8s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_DAMAGE + ": 16 " + SKILL_EFFECT_PER_SECOND + "\n" + SKILL_EFFECT_ARMOR + ": -4", 
            	Strings.ITEM_ACID_POTION_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "8s"})
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "16"}),
					new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "-4"})
            	}),

            
            new ItemStrings(Strings.ITEM_ORB_OF_TREMOR_NAME, 
            	SKILL_EFFECT_DURATION + ": 6s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_ENTIRE_ARENA  + "\n" + SKILL_EFFECT_TOTAL_DAMAGE + ": 30 "  + "\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_AFFECTS_STRUCTURES, 
            	Strings.ITEM_ORB_OF_TREMOR_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "6s"}),
					new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "30"})
            	}),
            	
            new ItemStrings(Strings.ITEM_ORB_OF_EARTHQUAKE_NAME, 
            	SKILL_EFFECT_DURATION + ": 6s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_ENTIRE_ARENA + "\n" + SKILL_EFFECT_TOTAL_DAMAGE + ": 60 " + "\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_AFFECTS_STRUCTURES, 
            	Strings.ITEM_ORB_OF_EARTHQUAKE_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "6s"})
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "60"})
            	}),


            new ItemStrings(Strings.ITEM_DWARVEN_BOMB_NAME, 
            	SKILL_EFFECT_DAMAGE + ": 50\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_PUSH_ENEMY, 
            	Strings.ITEM_DWARVEN_BOMB_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "50"})
            	}),
            	
            new ItemStrings(Strings.ITEM_GIANT_BOMB_NAME, 
            	SKILL_EFFECT_DAMAGE + ": 100\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_PUSH_ENEMY, 
            	Strings.ITEM_GIANT_BOMB_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "100"})
            	}),

            
            new ItemStrings(Strings.ITEM_REPAIR_SPELL_NAME, 
            	SKILL_EFFECT_DURATION + ": 10s " + "\n" + SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED + ": 60", 
            	Strings.ITEM_REPAIR_SPELL_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s"})
					,new SkillStatsStrings(SKILL_EFFECT_REPAIR , new string[] { "60"})
            	}),
            	
            new ItemStrings(Strings.ITEM_GREATER_REPAIR_NAME, 
            	SKILL_EFFECT_DURATION + ": 10s " + "\n" + SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED  + ": 120", 
            	Strings.ITEM_GREATER_REPAIR_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s"})
					,new SkillStatsStrings(SKILL_EFFECT_REPAIR , new string[] { "120"})
            	}),


            new ItemStrings(Strings.ITEM_EVERFROST_WAND_NAME, 
            	SKILL_EFFECT_DURATION + ": 3s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE +  ", 6\n" + SKILL_EFFECT_MOVEMENT + ": " + SKILL_EFFECT_REDUCED_TO  + " 0", 
            	Strings.ITEM_EVERFROST_WAND_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "3s"})
            	}),
            	
            new ItemStrings(Strings.ITEM_PERMAFROST_WAND_NAME, 
            	SKILL_EFFECT_DURATION + ": 5s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE  + ", 6\n" + SKILL_EFFECT_MOVEMENT + ": " + SKILL_EFFECT_REDUCED_TO + " 0", 
            	Strings.ITEM_PERMAFROST_WAND_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s"})
            	}),

            new ItemStrings(Strings.ITEM_VACUUM_STAFF_NAME, 
            	SKILL_EFFECT_DURATION + ": 10s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_DRAW_ENEMY + "\n" + SKILL_EFFECT_DAMAGE + ": 4 " + SKILL_EFFECT_PER_SECOND, 
            	Strings.ITEM_VACUUM_STAFF_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s"})
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "4"})
            	}),
            	
            new ItemStrings(Strings.ITEM_VOID_STAFF_NAME,  
            	SKILL_EFFECT_DURATION + ": 10s\n" + SKILL_EFFECT_AREA + ": " + SKILL_EFFECT_CIRCLE + ", 6\n" + SKILL_EFFECT_SPECIAL + ": " + SKILL_EFFECT_DRAW_ENEMY + "\n" + SKILL_EFFECT_DAMAGE + ": 8 " + SKILL_EFFECT_PER_SECOND, 
            	Strings.ITEM_VOID_STAFF_DESCRIPTION, new SkillStatsStrings[]
            	{
					new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s"})
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "8"})
            	})

            };

        // In-game
        Strings.EQUIPMENT_BLOOD_AMULET_NAME = "Blood Amulet";
        // The in-game equipment texts in this block are given in English.
        Strings.EQUIPMENT_BLOOD_AMULET_DESCRIPTION = "Wearing this Amulet greatly increases a Hero's resilience";
        // The EQUIPMENT_* names and descriptions are separate from the French ITEM_* fields above,
        // and the two sets are never copied into each other.
        Strings.EQUIPMENT_LIFE_PENDANT_NAME = "Life Pendant";
        Strings.EQUIPMENT_LIFE_PENDANT_DESCRIPTION = "This Pendant empowers a Hero to regenerate constantly in the battlefield";
        Strings.EQUIPMENT_SHADOW_DAGGER_NAME = "Shadow Dagger";
        Strings.EQUIPMENT_SHADOW_DAGGER_DESCRIPTION = "These insidious weapons aid a Hero in both approaching and slaying his quarry";
        Strings.EQUIPMENT_NEXUS_SWORD_NAME = "Nexus Sword";
        Strings.EQUIPMENT_NEXUS_SWORD_DESCRIPTION = "The sharpest blades in the multiverse grant your Hero an edge in battle";
        Strings.EQUIPMENT_BOOTS_OF_SPEED_NAME = "Boots of Speed";
        Strings.EQUIPMENT_BOOTS_OF_SPEED_DESCRIPTION = "The adventurer's staple, these boots help heroes move faster";
        Strings.EQUIPMENT_SCROLL_OF_GEOMANCY_NAME = "Scroll of Geomancy";
        Strings.EQUIPMENT_SCROLL_OF_GEOMANCY_DESCRIPTION = "These mysterious scrolls allow a hero to both move and cast spells faster, and allow him to teleport to his Source";
        Strings.EQUIPMENT_MANY_POINTED_CHARM_NAME = "Many-Pointed Charm";
        Strings.EQUIPMENT_MANY_POINTED_CHARM_DESCRIPTION = "Initially helpful in using Skills, these charms grant a hero a further bonus with each improvement";
        Strings.EQUIPMENT_STAFF_OF_FIRE_NAME = "Staff of Fire";
        Strings.EQUIPMENT_STAFF_OF_FIRE_DESCRIPTION = "These Staves allow a Hero to cast Skills more often, and are also capable of throwing potent fireballs";
        Strings.EQUIPMENT_SILVER_MAIL_NAME = "Silver Mail";
        Strings.EQUIPMENT_SILVER_MAIL_DESCRIPTION = "A suit of Chainmail so light it actually makes you move faster";
        // Spike Mail exists only in this equipment list. The shop's ITEM_DESCRIPTION has no
        // matching entry.
        Strings.EQUIPMENT_SPIKE_MAIL_NAME = "Spike Mail";
        Strings.EQUIPMENT_SPIKE_MAIL_DESCRIPTION = "When your weapon just isn't enough, you can strap this on to make your enemy's day even worse";
        Strings.EQUIPMENT_PLATE_MAIL_NAME = "Plate Mail";
        Strings.EQUIPMENT_PLATE_MAIL_DESCRIPTION = "The thickest, toughest armor money can't buy";
        Strings.EQUIPMENT_MINOR_HEALING_NAME = "Minor Healing";
        // The 30 HP over 10 seconds matches the EQUIPMENT_DESCRIPTION row for Minor Healing: 3 per
        // second for "10s" gives 3 × 10 = 30.
        Strings.EQUIPMENT_MINOR_HEALING_DESCRIPTION = "Heals 30 HP over 10 seconds";
        Strings.EQUIPMENT_HEALING_NAME = "Healing";
        // The 80 HP matches the Healing row: 8 per second for "10s" gives 8 × 10 = 80.
        Strings.EQUIPMENT_HEALING_DESCRIPTION = "Heals 80 HP over 10 seconds";
        Strings.EQUIPMENT_TOWNGATE_NAME = "Towngate";
        Strings.EQUIPMENT_TOWNGATE_DESCRIPTION = "Teleports your hero to your base";
        Strings.EQUIPMENT_TELEPORT_ENGINE_NAME = "Teleport Engine";
        Strings.EQUIPMENT_TELEPORT_ENGINE_DESCRIPTION = "Teleports your hero anywhere in range";
        Strings.EQUIPMENT_CORROSIVE_POTION_NAME = "Corrosive Potion";
        // The 30 damage matches the equipment row: 5 per second for "6s" gives 5 × 6 = 30. These
        // numbers differ from the shop's Corrosive Potion row, which is a separate table.
        Strings.EQUIPMENT_CORROSIVE_POTION_DESCRIPTION = "Deals 30 damage over time, and reduces Armor by 2, in an area";
        Strings.EQUIPMENT_ACID_POTION_NAME = "Acid Potion";
        // The 60 damage matches: 10 per second for "6s" gives 10 × 6 = 60.
        Strings.EQUIPMENT_ACID_POTION_DESCRIPTION = "Deals 60 damage over time, and reduces Armor by 4, in an area";
        Strings.EQUIPMENT_DWARVEN_BOMB_NAME = "Dwarven Bomb";
        // The bomb damages of 20 and 60 match the single DAMAGE rows in EQUIPMENT_DESCRIPTION.
        Strings.EQUIPMENT_DWARVEN_BOMB_DESCRIPTION = "Deals 20 damage and blasts enemies to the edge of the area";
        Strings.EQUIPMENT_GIANT_BOMB_NAME = "Giant Bomb";
        Strings.EQUIPMENT_GIANT_BOMB_DESCRIPTION = "Deals 60 damage and blasts enemies to the edge of the area";
        Strings.EQUIPMENT_ORB_OF_TREMOR_NAME = "Orb of Tremor";
        // The orb damages of 10 and 30 over 5 seconds match the equipment rows with duration "5s".
        Strings.EQUIPMENT_ORB_OF_TREMOR_DESCRIPTION = "Deals 10 damage to all enemies, even structures, over 5 seconds";
        Strings.EQUIPMENT_ORB_OF_EARTHQUAKE_NAME = "Orb of Earthquake";
        // EQUIPMENT_DESCRIPTION is built from the fields above once they are all set. Its
        // upgradable entries hold four tiers per stat, while the shop list holds five, so the two
        // tables cannot be indexed with the same tier number.
        Strings.EQUIPMENT_ORB_OF_EARTHQUAKE_DESCRIPTION = "Deals 30 damage to all enemies, even structures, over 5 seconds";

        // EQUIPMENT_DESCRIPTION rows hold four tiers per stat for upgradable equipment, and a
        // single entry for consumables. The order of entries is the lookup order for the in-game
        // equipment list.
        Strings.EQUIPMENT_DESCRIPTION =
            new EquipmentStrings[]
            {
                new EquipmentStrings(
					EQUIPMENT_BLOOD_AMULET_NAME, EQUIPMENT_BLOOD_AMULET_DESCRIPTION,
					new SkillStatsStrings[]{new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "14", "40", "70", "112" })}),

				new EquipmentStrings(
					EQUIPMENT_LIFE_PENDANT_NAME, EQUIPMENT_LIFE_PENDANT_DESCRIPTION,
					new SkillStatsStrings[]{
					new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "5", "10", "20", "25" })
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "1", "3", "5", "8" })
					}),

				new EquipmentStrings(Strings.ITEM_SHADOW_DAGGER_NAME, 
					EQUIPMENT_SHADOW_DAGGER_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "1", "3", "7", "12" })
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "7", "18", "34", "55" })}),

				new EquipmentStrings(EQUIPMENT_NEXUS_SWORD_NAME, EQUIPMENT_NEXUS_SWORD_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "3", "8", "14", "21" })}),

				new EquipmentStrings(EQUIPMENT_BOOTS_OF_SPEED_NAME, EQUIPMENT_BOOTS_OF_SPEED_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "15", "40", "70", "105" })}),
       
				new EquipmentStrings(EQUIPMENT_SCROLL_OF_GEOMANCY_NAME, EQUIPMENT_SCROLL_OF_GEOMANCY_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "10", "30", "55", "82" })
					,new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "10", "25", "40", "57" })}),

				new EquipmentStrings(EQUIPMENT_MANY_POINTED_CHARM_NAME, EQUIPMENT_MANY_POINTED_CHARM_DESCRIPTION, new SkillStatsStrings[]
				{
					new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "13", "30", "50", "66" })
					,new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "0", "15", "20", "35" })
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "0", "0", "15", "20" })
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "0", "0", "0", "2" })
				}),

				new EquipmentStrings(EQUIPMENT_STAFF_OF_FIRE_NAME, EQUIPMENT_STAFF_OF_FIRE_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_SKILL_COOLDOWNS , new string[] { "7", "18", "35", "50" })
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "2", "5", "8", "12" })}),

				new EquipmentStrings(EQUIPMENT_SILVER_MAIL_NAME, EQUIPMENT_SILVER_MAIL_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "1", "2", "3", "5" })
					,new SkillStatsStrings(SKILL_EFFECT_MOVEMENT , new string[] { "0", "12", "31", "35" })}),

				new EquipmentStrings(EQUIPMENT_SPIKE_MAIL_NAME, EQUIPMENT_SPIKE_MAIL_DESCRIPTION,
				new SkillStatsStrings[]{ new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "1", "2", "4", "6" })
					,new SkillStatsStrings(SKILL_EFFECT_ATTACK , new string[] { "1", "4", "6", "10" })}),

				new EquipmentStrings(EQUIPMENT_PLATE_MAIL_NAME, EQUIPMENT_PLATE_MAIL_DESCRIPTION,
				new SkillStatsStrings[]{ new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "2", "3", "5", "7" })
					,new SkillStatsStrings(SKILL_EFFECT_HP , new string[] { "0", "10", "20", "30" })}),

				new EquipmentStrings(EQUIPMENT_MINOR_HEALING_NAME, EQUIPMENT_MINOR_HEALING_DESCRIPTION,
				new SkillStatsStrings[]{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s" })
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "3" })}),

				new EquipmentStrings(EQUIPMENT_HEALING_NAME, EQUIPMENT_HEALING_DESCRIPTION,
				new SkillStatsStrings[]{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "10s" })
					,new SkillStatsStrings(SKILL_EFFECT_HPS , new string[] { "8" })}),

				new EquipmentStrings(EQUIPMENT_TOWNGATE_NAME, EQUIPMENT_TOWNGATE_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s" })}),

				new EquipmentStrings(EQUIPMENT_TELEPORT_ENGINE_NAME, EQUIPMENT_TELEPORT_ENGINE_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s" })}),

				new EquipmentStrings(EQUIPMENT_CORROSIVE_POTION_NAME, EQUIPMENT_CORROSIVE_POTION_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "6s" })
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "5" })
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "-2" })}),

				new EquipmentStrings(EQUIPMENT_ACID_POTION_NAME, EQUIPMENT_ACID_POTION_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "6s" })
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGES , new string[] { "10" })
					,new SkillStatsStrings(SKILL_EFFECT_ARMOR , new string[] { "-4" })}),

				new EquipmentStrings(EQUIPMENT_DWARVEN_BOMB_NAME, EQUIPMENT_DWARVEN_BOMB_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "20" })}),

				new EquipmentStrings(EQUIPMENT_GIANT_BOMB_NAME, EQUIPMENT_GIANT_BOMB_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "60" })}),

				new EquipmentStrings(EQUIPMENT_ORB_OF_TREMOR_NAME, EQUIPMENT_ORB_OF_TREMOR_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s" })
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "10" })}),

				new EquipmentStrings(EQUIPMENT_ORB_OF_EARTHQUAKE_NAME, EQUIPMENT_ORB_OF_EARTHQUAKE_DESCRIPTION, new SkillStatsStrings[]
				{ new SkillStatsStrings(SKILL_EFFECT_DURATION , new string[] { "5s" })
					,new SkillStatsStrings(SKILL_EFFECT_DAMAGE , new string[] { "30" })}),
            };

        // A generic error sentence with no slot for a code or detail.
        Strings.ERROR = "Une erreur est survenue.";
        // The trailing space lets the level number follow, giving "Niveau 5".
        Strings.MENU_LEVEL = "Niveau ";
        // MENU_LEVELUP is a complete short label. Unlike MENU_LEVEL, it does not end in a space
        // for a number.
        Strings.MENU_LEVELUP = "+ Nv.";
        Strings.MENU_SELECT_CHARACTER = "choisir le personnage";
        Strings.MENU_SELECT_ITEM = "choisir l'objet";
        Strings.MENU_SELECT_ITEM_SHORT = "choisir";
        Strings.MENU_SELECT_MAP = "choisir la carte";
        Strings.MENU_UNLOCK = "d??bloquer";
        // MENU_LOCKED and MENU_SELECTED end in "(e)", so one label fits both masculine and
        // feminine nouns wherever it is shown.
        Strings.MENU_LOCKED = "verrouill??(e)";
        Strings.MENU_COMING_SOON = "prochainement";
        Strings.MENU_BUY = "acheter";
        Strings.MENU_UPGRADE = "am??liorer";
        Strings.MENU_SELECTED = "s??lectionn??(e)";
        Strings.MENU_BUY_NOW = "acheter maintenant";
        Strings.MENU_SUBMISSIONS = "Sous-missions";
        // The "\n" puts the reset notice on its own line under the instruction.
        Strings.MENU_CHANGE_LANGUAGE = "S??lectionnez une langue et appuyez sur OK pour la valider.\n(Le jeu se r??initialisera pour modifier la langue.)";
        // The "\n" puts the bonus-crystals offer on a second line under the unlock label, in both
        // unlock offers.
        Strings.MENU_UNLOCK_ALL_HEROES = "D??bloquer tous les H??ros\n+ cristaux bonus !";
        Strings.MENU_UNLOCK_HERO_PILLBUG = "D??bloquer le Cloporte\n+ cristaux bonus !";
        Strings.MENU_MORE_GAMES = "PLUS DE JEUX";
        Strings.MENU_CAMPAIGN = "Campagne";
        Strings.MENU_QUICKMATCH = "Partie rapide";
        Strings.MENU_OPTIONS = "Options";
        Strings.MENU_WEBSITE = "Site web";
        Strings.MENU_QUIT = "Quitter";
        Strings.MENU_ABOUT = "?? propos";
        Strings.MENU_BACK = "Retour";
        Strings.MENU_LANGUAGE = "Langue";
        Strings.MENU_SOUND = "Bruitages";
        Strings.MENU_MUSIC = "Musique";
        Strings.MENU_NOTIFICATION = "Notification";
        Strings.MENU_ABOUT_THIS_GAME = "?? propos de ce jeu";
        Strings.MENU_PLAY_NOW = "Jouer maintenant";
        Strings.MENU_NEXT_AUTO = "Suivant / Auto";
        Strings.MENU_FEATURED = "CARACT??RISTIQUES";
        // Like MENU_FEATURED above, this label is typed in capitals.
        Strings.MENU_NO_ADS = "PAS DE PUBS";
        // The "#" and "@" characters are left as written for the code that displays this label.
        // Translations must keep them unchanged.
        Strings.MENU_GET_MORE = "Obtenir\n# @";
        // The premium variant keeps the "#" of MENU_GET_MORE but drops the " @", so the two labels
        // are not interchangeable.
        Strings.MENU_GET_MORE_PREMIUM = "Obtenir\n#";
        Strings.MENU_RESUME = "Reprendre";
        Strings.MENU_MENU = "Menu";
        Strings.MENU_MULTIPLAYER = "Multijoueur";
        Strings.MENU_MULTIPLAYER_ONE_MONTH = "Abonnement d'un mois";
        Strings.MENU_MULTIPLAYER_SINGLE_MATCH = "Une partie";
        Strings.MENU_MULTIPLAYER_LOST_CONNECTION = "Perte de la connexion au serveur.";
        // HUD_LV is the short level label. It has no trailing space, unlike MENU_LEVEL.
        Strings.HUD_LV = "Niv.";
        // The STAGES_SUBMISSION_* titles are the short forms of the LOADING_SUBMISSION_* lines
        // above, without the leading "- " and without the explanation after the colon.
        Strings.STAGES_SUBMISSION_SOURCENODAMAGE = "Source invuln??rable";
        Strings.STAGES_SUBMISSION_INVENCIBILITY = "Invincibilit??";
        Strings.STAGES_SUBMISSION_DOMINANCE = "Domination";
        Strings.STAGES_SUBMISSION_KEEPTOWERS = "Tours r??sistantes";
        Strings.STAGES_SUBMISSION_ONETOWERNODAMAGE = "La Tour de la r??sistance";
        Strings.STAGES_SUBMISSION_ALLTOWERSNODAMAGE = "Les Tours de la r??sistance";
        // As in the loading version, KILLHERO1 and KILLHERO2 enclose a count. Here the first part
        // ends in ": " and the second has no closing period.
        Strings.STAGES_SUBMISSION_KILLHERO1 = "Vaincre le Boss : ";
        Strings.STAGES_SUBMISSION_KILLHERO2 = " fois";
        // KILLINGSPREE is a single prefix ending in ": ", with no second half. Only the count
        // follows it.
        Strings.STAGES_SUBMISSION_KILLINGSPREE = "Tueur en s??rie : ";
        // The pause panel labels are in lower case, and nothing here changes their case.
        Strings.PAUSE_YOUR_MISSION = "votre mission";
        Strings.PAUSE_HINT = "astuce";
        Strings.PAUSE_STATS = "stats";
        Strings.PAUSE_TUTORIAL_HINT = "D??couvrez les r??gles du jeu gr??ce au Didacticiel.";
        Strings.PAUSE_CHARACTERS = "personnages";
        // The "\n" stacks the label over two lines to fit its box.
        Strings.PAUSE_CURRENT_LEVEL = "Niveau\nactuel";
        Strings.PAUSE_NEXT_LEVEL = "Niveau\nsuivant";
        Strings.PAUSE_USE_SKILL_POINT = "UTILISER POINT DE COMP??TENCE";
        // POSTMATCH_REWARDS and POSTMATCH_ALL_QUESTS end with a colon and act as headings for
        // values shown after them.
        Strings.POSTMATCH_REWARDS = "Voici vos r??compenses :";
        Strings.POSTMATCH_ALL_QUESTS = "Bonus pour avoir termin?? toutes les qu??tes :";
        Strings.POSTMATCH_EXPERIENCE_EARNED = "Exp??rience gagn??e";
        // The post-match column labels are short nouns, with no numbers and no trailing spaces.
        Strings.POSTMATCH_MINION_KILLS = "Victimes, Sbires";
        Strings.POSTMATCH_HERO_KILLS = "Victimes, H??ros";
        Strings.POSTMATCH_DEATHS = "Morts";
        Strings.POSTMATCH_STRUCTURES_DESTROYED = "Structures";
        Strings.POSTMATCH_XP_EARNED = "EXP gagn??e";
        Strings.POSTMATCH_PLAYED_MATCH = "Partie jou??e";
        Strings.POSTMATCH_VICTORYBONUS = "Bonus de victoire";
        Strings.POSTMATCH_MOST_HERO_KILLS = "Plus grand nombre de victimes H??ros";
        Strings.POSTMATCH_MOST_STRUCTURES_DESTROYED = "Plus grand nombre de structures";
        Strings.POSTMATCH_FEWER_DEATHS = "Moins de morts";
        Strings.POSTMATCH_TOTAL = "TOTAL";
        Strings.POSTMATCH_MATCH_DURATION = "Dur??e de la partie";
        // The Android review prompt is French, while the generic pair below keeps an English title
        // and an empty message. The two pairs are assigned independently.
        Strings.ETCETERA_ASK_REVIEW_TITLE_ANDROID = "Vous aimez Legendary Heroes ?";
        Strings.ETECETERA_ASK_REVIEW_MESSAGE_ANDROID = "Si c'est le cas, prenez un instant pour l'??valuer afin que nous puissions vous proposer de nouveaux H??ros et fonctionnalit??s !\nMerci pour votre aide !";
        Strings.ETCETERA_ASK_REVIEW_TITLE = "Enjoying LH?\nPlease rate the game!";
        // An empty string, so no message body is shown under the review title on this path.
        Strings.ETECETERA_ASK_REVIEW_MESSAGE = string.Empty;
        // Prefix placed in front of an achievement's name.
        Strings.ACHIEVEMENT = "R??alisation : ";

        Strings.ACHIEVEMENT_BLITZKRIEG = "Blitzkrieg";
        Strings.ACHIEVEMENT_TUTORIAL = "Apprenti";
        Strings.ACHIEVEMENT_BOSSMAP_1 = "Vainqueur : Contre-la-montre";
        Strings.ACHIEVEMENT_BOSSMAP_2 = "Vainqueur : Assaut";
        Strings.ACHIEVEMENT_BOSSMAP_3 = "Vainqueur : R??volution";
        Strings.ACHIEVEMENT_BOSSMAP_4 = "Vainqueur : La Chasseresse solitaire";
        Strings.ACHIEVEMENT_BOSSMAP_5 = "Vainqueur : La D??fense rouge";
        Strings.ACHIEVEMENT_BOSSMAP_6 = "Vainqueur : Aucune d??fense";
        Strings.ACHIEVEMENT_BOSSMAP_7 = "Vainqueur : Le d??fi de l'Empereur";
        Strings.ACHIEVEMENT_BOSSMAP_8 = "Vainqueur : La Comtesse";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_1 = "Ma??tre : Contre-la-montre";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_2 = "Ma??tre : Assaut";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_3 = "Ma??tre : R??volution";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_4 = "Ma??tre : La Chasseresse solitaire";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_5 = "Ma??tre : La D??fense rouge";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_6 = "Ma??tre : Aucune d??fense";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_7 = "Ma??tre : Le d??fi de l'Empereur";
        Strings.ACHIEVEMENT_BOSSMAP_ALL_8 = "Ma??tre : La Comtesse";
        Strings.ACHIEVEMENT_MINIONS_1 = "L??gionnaire";
        Strings.ACHIEVEMENT_MINIONS_2 = "Centurion";
        Strings.ACHIEVEMENT_MINIONS_3 = "L??gat";
        Strings.ACHIEVEMENT_MINIONS_4 = "G??n??ral";
        Strings.ACHIEVEMENT_HEROES_1 = "Premier sang";
        Strings.ACHIEVEMENT_HEROES_2 = "Perfection";
        Strings.ACHIEVEMENT_HEROES_3 = "La mort, le multivers et le reste";
        Strings.ACHIEVEMENT_HEROES_4 = "Les 300";
        Strings.ACHIEVEMENT_TOWERS_1 = "Briseur";
        Strings.ACHIEVEMENT_TOWERS_2 = "D??molisseur";
        Strings.ACHIEVEMENT_TOWERS_3 = "Saboteur";
        Strings.ACHIEVEMENT_TOWERS_4 = "Destructeur";
        Strings.ACHIEVEMENT_GOLD_1 = "Riche";
        Strings.ACHIEVEMENT_GOLD_2 = "Millionnaire";
        Strings.ACHIEVEMENT_INVINCIBILITY = "Intouchable";
        Strings.ACHIEVEMENT_DOMINANCE = "L'art de la guerre";
        // These titles share their names with the SaveKey.ACHIEVEMENT_UNLOCK_* constants. The
        // constants hold storage keys, while these fields hold the translated titles.
        Strings.ACHIEVEMENT_UNLOCK_SUNBIRD = "La Flamme ??ternelle";
        Strings.ACHIEVEMENT_UNLOCK_REDSTORM = "La Reine barbare";
        Strings.ACHIEVEMENT_UNLOCK_PILLBUG = "Le Ma??tre ing??nieur";
        Strings.ACHIEVEMENT_UNLOCK_GHOSTEMPEROR = "Le Chef supr??me";
        Strings.ACHIEVEMENT_UNLOCK_SHADECOUNTESS = "La Comtesse corrompue";

        // The three item-package names have no description fields in this loader.
        Strings.ITEMPACKAGE_HEALERS_KIT = "Kit de gu??risseur";
        Strings.ITEMPACKAGE_ATTACKERS_PACK = "Kit d'attaquant";
        Strings.ITEMPACKAGE_LEADER_REGALIA = "??quipement de chef";

        // The mail subject is a single line. The message body below uses "\n\n" to leave a blank
        // line before the availability line.
        Strings.MAIL_SUBJECT = "D??couvrez Legendary Heroes sur votre t??l??phone";
        Strings.MAIL_MESSAGE = "Legendary Heroes est vraiment fantastique ! Essayez-le, c'est gratuit !\n\nDisponible sur iOS et Android : http://www.game-site.example";
        Strings.MAIL_NOT_REGISTERED = "Vous n'avez d??fini aucun compte de messagerie ??lectronique.";

        // FACEBOOK_MESSAGE repeats MAIL_MESSAGE word for word, but it is a separate field. Editing
        // one leaves the other as it was.
        Strings.FACEBOOK_MESSAGE = "Legendary Heroes est vraiment fantastique ! Essayez-le, c'est gratuit !\n\nDisponible sur iOS et Android : http://www.game-site.example";
        Strings.GAMECENTER_ASK_LOGIN = "Inscrivez-vous ?? l'application Game Center pour consulter les r??alisations et les classements, ou jouer en multijoueur.";

        // POPUP_FREE_CRYSTAL ends with the same "@" character kept in MENU_GET_MORE.
        Strings.POPUP_FREE_CRYSTAL = "Gratuit @";
        Strings.POPUP_OK = "OK";
        Strings.POPUP_CANCEL = "Annuler";
        Strings.POPUP_BUY = "Acheter";
        Strings.INGAME_STORE = "boutique";

        Strings.MULTIPLAYER_INVITE = "Inviter";
        // The team names are plain labels with no player count or slot.
        Strings.MULTIPLAYER_BLUE_TEAM = "??quipe bleue";
        Strings.MULTIPLAYER_RED_TEAM = "??quipe rouge";
        Strings.MULTIPLAYER_PLAYER_LIST = "Joueurs";
        Strings.MULTIPLAYER_HEROES_LIST = "H??ros";
        // The skin list label uses the same word in this language.
        Strings.MULTIPLAYER_SKIN_LIST = "Skins";
        Strings.MULTIPLAYER_READY = "Pr??t";
        Strings.MULTIPLAYER_SELECT_SKIN = "Choisir le skin";
        Strings.MULTIPLAYER_HOLD_FOR_INFO = "Maintenez l'ic??ne pour en savoir plus.";
        Strings.MULTIPLAYER_NEXT_LEVEL = "Niveau suivant";
        Strings.MULTIPLAYER_WATCH_VIDEO = "Voir la vid??o";
        // Elapsed search time is appended after the trailing ": ".
        Strings.MULTIPLAYER_SEARCH_MATCH = "Recherche d'une partie.\nTemps ??coul?? : ";
        // The string ends with a space after its last word.
        Strings.MULTIPLAYER_TAP_CHOOSE = "TOUCHEZ ICI POUR CHOISIR\nL'??L??MENT ";
        Strings.MULTIPLAYER_PLAYERNAME_WAITING = "Veuillez patienter...";
        Strings.MULTIPLAYER_MSG_CONNECTING = "Connexion en cours...";
        Strings.MULTIPLAYER_MSG_CANT_CONNECT = "Impossible de se connecter au serveur.\nVeuillez v??rifier votre connexion Internet.";
        Strings.MULTIPLAYER_POST_MATCH_NEXT = "Suivante";
        Strings.MULTIPLAYER_TIME_REMAINING = "Temps restant";
        Strings.MULTIPLAYER_GAME_STARTING = "D??marrage de la partie";
        // A date is appended after the trailing ": ".
        Strings.MULTIPLAYER_SUBSCRIPTION_AVAILABLE = "Abonnement disponible jusqu'au : ";
        // The number of free matches is appended after the trailing ": ", as with the subscription
        // date above.
        Strings.MULTIPLAYER_FREE_MATCHES_AVAILABLE = "Parties gratuites disponibles : ";
        Strings.MULTIPLAYER_HERO_NOT_AVAILABLE = "H??ros non disponible.\nMaintenez l'ic??ne pour en savoir plus.";
        // The "\n" splits the paused notice into two lines.
        Strings.MULTIPLAYER_PAUSED = "en attente\nd'autres joueurs";
        Strings.MULTIPLAYER_ASK_FOR_UNIQUE_LOGIN = "Vous n'??tes pas connect?? ?? l'application Game Center.\nVoulez-vous plut??t utiliser un nom g??n??rique ?";
        // The capital label sits beside maxed values.
        Strings.MULTIPLAYER_MAX = "MAX";
        Strings.MULTIPLAYER_WAITING_FOR_OTHER_PLAYERS = "En attente d'autres joueurs...";
        Strings.MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE = "Vous ne poss??dez pas le H??ros associ?? ?? ce skin.\nVoulez-vous acheter le H??ros ?";
        Strings.MULTIPLAYER_ALTAR_TIP = "Retournez ?? votre Autel pour acheter des objets";
		
        Strings.MULTIPLAYER_NICKNAME = "Pseudo";
        // The 10-character limit is stated in this text and repeated in
        // MULTIPLAYER_NICKNAME_INVALID below.
        Strings.MULTIPLAYER_NICKNAME_INFO = "10 caract??res maximum.";
        // Keep the 10-character limit here in step with MULTIPLAYER_NICKNAME_INFO.
        Strings.MULTIPLAYER_NICKNAME_INVALID = "Votre pseudo a ??t?? r??duit ?? 10 caract??res, cliquez dessus pour le modifier.";
        Strings.MULTIPLAYER_CONNECT = "Se connecter";
        // The "\n\n" pairs leave blank lines between the beta title, the request and the bracketed
        // address.
        Strings.MULTIPLAYER_BETA_MESSAGE = "Version b??ta\n\nPubliez vos commentaires sur les forums de la b??ta :\n[http://game-site.example/forum/]";
		
		// Android date-and-time prompt texts, given in English.
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Warning";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "The 'Automatic Date & Time' and 'Automatic Time Zone' options, when enabled, may cause performance loss and some applications to freeze.\n\nWould you like to change these settings now?";	
		// The two answer buttons use capitals in English, matching the English title and message
		// above.
		Strings.ANDROID_DATE_TIME_WARN_YES = "YES";	
		Strings.ANDROID_DATE_TIME_WARN_NO = "NO";	
    }
}
