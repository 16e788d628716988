/// <summary>
/// Fills the static text fields inherited from Strings with Portuguese values: menus, purchase and
/// reward prompts, tutorial lessons, hero and skill texts, map hints, items, equipment,
/// achievements and multiplayer messages. All the work happens in the static LoadLanguage; the
/// constructor does nothing and there is no instance state. Plain fields are written first, and
/// then the tables HERO_STRINGS, MAP_DESCRIPTIONS, ITEM_DESCRIPTION and EQUIPMENT_DESCRIPTION are
/// built from them, so each table receives the values assigned above it. Because every target is
/// static, whichever LoadLanguage call writes a field last decides the text the rest of the program
/// reads.
/// </summary>
public class StringsPT : Strings {
  /// <summary>
  /// The body is empty. LoadLanguage is static and writes only static fields, so constructing a
  /// StringsPT loads no text and changes no field.
  /// </summary>
  public StringsPT() {
  }

  /// <summary>
  /// Assigns each text in one straight pass with no branching, so a second call rewrites the same
  /// values again. Order matters inside: each SkillStatsStrings, SkillStrings, HeroStrings,
  /// MapStrings, ItemStrings or EquipmentStrings constructor receives the value a field holds at
  /// the moment of the call. A label such as Strings.SKILL_EFFECT_COOLDOWN must therefore be
  /// assigned before any table that reads it. Otherwise that table gets whatever the field held
  /// before this method ran.
  /// </summary>
  public static void LoadLanguage() {
    // Strings with empty content
    ETECETERA_ASK_REVIEW_MESSAGE = string.Empty;

    // The whole credits screen is one literal. Each \n breaks a line, a double \n leaves a blank
    // line between sections, and each section heading sits between a [#FFA500] tag and a [#FFFFFF]
    // tag. When adding or renaming a section, copy that tag pair along with it so the new heading
    // matches the others. The review-message field written just above is set to string.Empty,
    // while its Android counterpart in the achievements group gets real text.
    ABOUT = "[#FFA500]Legendary Heroes[#FFFFFF] \nVersão 1.8.8\n(c) 2012 Exemplo Jogos\nhttp://www.legendaryheroes.example\nEmail: legendary&legendaryheroes.example\n\n[#FFA500]CRÉDITOS[#FFFFFF]\n\n[#FFA500]Produtor[#FFFFFF] \nTomas Varga\n\n[#FFA500]Designer[#FFFFFF] \nIvo Brandt\n\n[#FFA500]Programadores[#FFFFFF] \nKai Lorentz \nOtto Falk \nNico Halden\nLina Vester\n\n[#FFA500]Direção de Arte e Arte 2D[#FFFFFF] \nPaulo Kestrel\n\n[#FFA500]Arte Conceitual[#FFFFFF] \nPaulo Kestrel \nSven Albers\n\n[#FFA500]Artistas 3D[#FFFFFF] \nErik Dornan \nMarco Tillen \nHugo Ranft\n\n[#FFA500]Animação e Efeitos Visuais[#FFFFFF] \nErik Dornan \nMarco Tillen\n\n[#FFA500]Arte de Interface[#FFFFFF] \nPaulo Kestrel \nAxel Morrow\n\n[#FFA500]QA[#FFFFFF] \nPim Soller \nLina Vester \nRui Feldt \nTeo Varn\n\n[#FFA500]Audio[#FFFFFF] \nSample Audio Works\n\n[#FFA500]Tradução para Russo[#FFFFFF] \nYuri Plat\n\n[#FFA500]Agradecimentos a[#FFFFFF] \nNossas famílias pelo seu apoio!\nCaio Lund \nEquipe Exemplo \nDan Ostrow pelo Instalador Android\n\n\n[#FFA500]Obrigado por jogar![#FFFFFF]\n\n\nRevision 4063 - 06/09/2012 16:10 \n\n\n";
    // Worded as a question ending in '?', unlike the statement-style notices around it. It fits a
    // two-button popup such as the POPUP_OK and POPUP_CANCEL labels set near the end of this
    // method, so keep it a question if rewording.
    BACK_TO_MENU = "Você quer retornar ao Menu?";
    // Lower-case, while CRYSTALS on the next line is capitalized. No casing is applied anywhere in
    // this method, so each currency word appears exactly as typed here.
    GOLD = "ouro";
    // Only a plural form is defined. No singular field exists for a count of one, so any text
    // built from this word always reads as plural.
    CRYSTALS = "Cristais";
    // Ends with a space so a word can be appended directly: 'TESTAR ' followed by 'Ravager' reads
    // 'TESTAR Ravager'. Trimming the space would run the two words together.
    TRIAL_TRY = "TESTAR ";
    // A full sentence with no placeholder and no hero name in it, so naming the hero needs
    // separate text.
    TRIAL_HERO_NOT_OWNED = "Você ainda não possui esse herói";
    // Starts with the percent sign, so a number placed in front forms the discount: '30' followed
    // by this text gives '30% OFERTA!'. Adding a space before the sign would split the figure from
    // it.
    TRIAL_OFFER = "% OFERTA!";
    // Ends with a colon and a newline, so appended text lands on the next line. For example, this
    // text followed by 'Crusader' puts the hero name under 'Seu teste acabou para:'. The follow-up
    // sentence is kept in the separate _02 field.
    TRIAL_TRIAL_OVER_01 = "Seu teste acabou para:\n";
    // Second half of the trial-over text. It is stored apart from _01 and has no leading newline
    // of its own.
    TRIAL_TRIAL_OVER_02 = "Veja a oferta especial que preparamos para você!";
    // Laid out one word group per line with \n. The orange tag spans 'OFERTA\nESPECIAL!' across
    // two lines before [#FFFFFF] follows. The 30% and one-day figures are fixed text and are not
    // filled in from any offer data in this method.
    TRIAL_OFFER_DESCRIPTION = "[#FFA500]OFERTA\nESPECIAL![#FFFFFF]\n\n30%\nDesconto\nPor 1 dia";
    // Uses the single ellipsis character '…' rather than three periods, unlike LOADING further
    // down, which uses '...'. Both are literal, and nothing here normalizes them.
    IAP_WAITING = "Aguarde…\nSeu pedido está sendo processado.";
    // Two sentences split by \n: first what failed, then what to check. Unlike IAP_PURCHASE_FAIL,
    // this one points the player at the Internet connection.
    IAP_FAIL = "Fomos incapazes de completar seu pedido.\nPor favor confirme sua conexão à Internet e tente novamente.";
    // Confirms a completed purchase without naming the product or the amount, so the same text
    // stands for any purchase.
    IAP_SUCCESS = "Seu produto foi comprado com sucesso";
    // A complete sentence with no number in it, so the size of the crystal shortfall is not
    // stated.
    IAP_CONVERSIONERROR = "Você não tem cristais suficientes para converter em ouro.";
    // The amount uses a period as the Portuguese thousands separator, so '10.000' means ten
    // thousand. The figure is literal text and is not read from any pack data in this method.
    IAP_PACK_GOLD_1 = "Deseja comprar um pacote de 10.000 ouro?";
    // Same shape as the gold-pack question above, with the quantity fixed at 300 crystals.
    // Changing the pack size means editing this literal by hand.
    IAP_PACK_CRYSTAL_1 = "Deseja comprar um pacote de 300 cristais?";
    // Short notice for a cancelled purchase. It is kept apart from IAP_PURCHASE_FAIL and IAP_FAIL,
    // which describe failures rather than cancellation.
    IAP_CANCEL = "Compra cancelada.";
    // A failure text without the connection hint that IAP_FAIL carries. The two fields are
    // independent, so rewording one leaves the other as it was.
    IAP_PURCHASE_FAIL = "Sua compra não pode ser completada.";
    // Progress text for fetching server data. Its error counterpart on the next line speaks of
    // connecting, while this one speaks of receiving.
    IAP_RETRIEVING_DATA = "Recebendo dados do servidor.";
    // Error half of the server-data pair. It names no cause, so the same text covers any failed
    // attempt to reach the server.
    IAP_RETRIEVING_DATA_ERROR = "Erro ao tentar conectar com o servidor.";
    // Starts with the percent sign and ends with the abbreviation 'des.', so a number in front
    // reads as a discount: '15' followed by this text gives '15% des.'.
    IAP_DISCOUNT = "% des.";
    // Upper-case badge text, in the same style as other short labels such as MENU_FEATURED and
    // MENU_NO_ADS.
    IAP_FREE = "GRÁTIS";
    // MENU_FREE_CRYSTALS is written again with the same text in the in-game UI group below. That
    // later write is the one left standing when the method returns, so an edit made only here is
    // overwritten.
    MENU_FREE_CRYSTALS = "Cristais Grátis";
    // The \n splits the button label into 'Restaurar' and 'Compras' on two lines. Removing it puts
    // both words on one line.
    IAP_RESTORE = "Restaurar\nCompras";
    // Yes/no question for the video-for-crystals offer. The crystal amount is not part of the
    // question.
    ADCOLONY_CONFIRMATION = "Você gostaria de assistir a um vídeo para receber cristais?";
    // Holds the same sentence as the next field. They are separate fields, so an edit to one
    // leaves the other unchanged.
    ADCOLONY_NOTREADY = "Desculpe, essa função não está disponível nesse momento. Tente novamente mais tarde.";
    // Identical text to the field above, kept as its own field for the not-available case as
    // opposed to the not-ready case.
    ADCOLONY_NOTAVAILABLE = "Desculpe, essa função não está disponível nesse momento. Tente novamente mais tarde.";
    // Starts with a space so a count can go in front: '5' followed by this text gives '5 cristais
    // recebidos por assistir esse vídeo.'
    ADCOLONY_RECEIVED = " cristais recebidos por assistir esse vídeo.";
    // Lower-case action label, like the other short button texts in this method such as MENU_BUY
    // and MENU_UPGRADE.
    ADCOLONY_PLAYVIDEO = "tocar vídeo";
    // Lower-case label for opening the offers list, in the same style as the video label above.
    TAPJOY_SHOWOFFERWALL = "mostrar ações";
    // Has a leading space for a count prefix, like the video reward text: '20' followed by this
    // text gives '20 cristais recebidos de uma ação anterior.'
    TAPJOY_RECEIVEDPOINTS = " cristais recebidos de uma ação anterior.";
    // Begins with a lower-case letter and carries no count, unlike TAPJOY_RECEIVEDPOINTS above,
    // which expects a number in front of it.
    TAPJOY_NOTRECEIVED = "talvez você receberá seus cristais na próxima vez que abrir o jogo.";
    // The green tag [#00FF00] marks 'Tutorial' and [#FFFFFF] switches back to white. The tutorial
    // strings below use the same pair to pick out key words, so keep the tags around the
    // highlighted phrase when translating.
    TUTO_WELCOME = "Bem vindo ao [#00FF00]Tutorial[#FFFFFF]!";
    // First lesson text. It introduces controlling heroes, defending one's own Source and
    // destroying the enemy's. The highlighted phrases each start with a [#00FF00] tag.
    TUTO_LESSON_SOURCE = "Em Legendary Heroes, você [#00FF00]controla os Heróis[#FFFFFF] que estão liderando um time. Você deve [#00FF00]defender sua Fonte[#FFFFFF] - essa estrutura grande - enquanto tenta [#00FF00]destruir a do inimigo.";
    // States the win path: defend your own towers, attack the enemy's, and reach the enemy Source.
    // TUTO_LESSON_BASE_COMPLETED below repeats the same path in more detail.
    TUTO_LESSON_OBJECTIVE = "Você [#00FF00]vence[#FFFFFF] defendendo suas torres, atacando as do inimigo e eventualmente [#00FF00]chegando à Fonte inimiga[#FFFFFF].";
    // The movement instruction. 'Clique e arraste' is highlighted because it names the gesture to
    // perform.
    TUTO_LESSON_WALK = "[#00FF00]Clique e arraste[#FFFFFF] para mover seu Herói.";
    // Short confirmation with no color tags, the reply to a finished walking step.
    TUTO_LESSON_WALK_COMPLETED = "Isso mesmo!";
    // Introduces minions as weaker than heroes and asks for a click to attack. 'Tente contra esses
    // dois' refers back to the 'Dois Minions' at the start, so a change to one number should be
    // matched in the other.
    TUTO_LESSON_ATTACK = "Dois [#00FF00]Minions[#FFFFFF] inimigos surgiram. Minions são [#00FF00]fracos e burros[#FFFFFF] comparados aos heróis. [#00FF00]Clique[#FFFFFF] qualquer inimigo [#00FF00]para atacá-lo[#FFFFFF]. Tente contra esses dois.";
    // Says the hero just gained a level and lists three sources of experience: minions, heroes and
    // structures.
    TUTO_LESSON_ATTACK_COMPLETED = "Seu personagem [#00FF00]subiu de nível[#FFFFFF], se tornando [#00FF00]mais poderoso[#FFFFFF]. Você adquire [#00FF00]experiência[#FFFFFF] derrotando minions e heróis e destruindo estruturas.";
    // Tells the player to raise Salto with the plus sign beside the skill icon at the lower right.
    // 'Salto' is a literal here that matches SKILL_RAVAGER_LEAP_NAME, so renaming that skill does
    // not update this text.
    TUTO_LESSON_SELECTSKILL = "Todo nível, você pode [#00FF00]escolher[#FFFFFF] uma [#00FF00]habilidade para mehorar[#FFFFFF]. Melhore seu Salto agora, clicando no [#00FF00]Sinal de Adição[#FFFFFF] ao lado do ícone da habilidade, no canto inferior-direito.";
    // Describes a targeted cast: click the skill, then drag along the ground to pick where to
    // jump. It names Salto as a literal again and asks the player to hit both enemies.
    TUTO_LESSON_CASTSKILL = "Ótimo! Agora use seu Salto para derrotar esses novos inimigos. [#00FF00]Clique na habilidade e então arraste ao longo do chão[#FFFFFF] para escolher para onde saltar. Tente atingir os dois.";
    // Explains dragging rather than clicking to choose targets, and that some skills need no
    // target and activate at once.
    TUTO_LESSON_CASTSKILL_COMPLETED = "Bom trabalho! Lembre-se que você pode [#00FF00]arrastar[#FFFFFF], ao invés de clicar, para [#00FF00]escolher alvos[#FFFFFF] cuidadosamente para suas habilidades. [#00FF00]Algumas habilidades[#FFFFFF] não requerem alvos, e [#00FF00]são ativadas imediatamente[#FFFFFF].";
    // States the cooldown rule: a used skill waits out its recharge while the other skills remain
    // usable.
    TUTO_LESSON_COOLDOWN = "Após [#00FF00]usar uma habilidade[#FFFFFF] você tem de [#00FF00]esperar a recarga[#FFFFFF] antes de usá-lo novamente. [#00FF00]Outras habilidades[#FFFFFF] podem ser [#00FF00]usadas normalmente[#FFFFFF] enquanto uma está em recarga.";
    // The tag colors match the colors the sentence names: [#FF0000] for offensive, [#1e90FF] for
    // defensive and [#00FF00] for adaptive or utility skills. Changing a color word in the text
    // without changing its tag, or the reverse, would make the two disagree.
    TUTO_LESSON_SKILL_COLOR = "[#00FF00]Ícones de habilidades são codificados com cores[#FFFFFF]. [#FF0000]Habilidades Ofensivas[#FFFFFF] são vermelhas, [#1e90FF]Habilidades Defensivas[#FFFFFF] são azuis, [#00FF00]Habilidades Adaptáveis ou de Utilidade[#FFFFFF] são verdes.";
    // Retry text for the casting step. It repeats the Salto instruction in short form with the
    // skill name highlighted.
    TUTO_LESSON_CASTSKILL_FAILED = "Use seu [#00FF00]Salto[#FFFFFF] para derrotar esses inimigos.";
    // Explains the press-and-hold on the hero icon that sends the hero back to the Altar. The tags
    // split the phrase almost word by word, so keep each [#00FF00]/[#FFFFFF] boundary when
    // rewording.
    TUTO_LESSON_ALTAR = "Seu herói foi [#00FF00]ferido[#FFFFFF]. Você pode [#00FF00]retornar ao Altar[#FFFFFF] onde começou o jogo para se recuperar. [#00FF00]Pressione [#FFFFFF]e [#00FF00]segure [#FFFFFF]o [#00FF00]ícone do seu personagem [#FFFFFF]para [#00FF00]instruí-lo a retornar ao Altar[#FFFFFF].";
    // Ends without a period. 'nessa direção' points to a direction that the text itself does not
    // state.
    TUTO_LESSON_BASE = "Essa área em que você esteve se chama [#00FF00]sua Base[#FFFFFF]. Agora você está pronto para sair dela. [#00FF00]Avance[#FFFFFF] nessa direção";
    // Names the Source War mode, 'Guerra das Fontes', which also appears in
    // LOADING_MISSION_SOURCE. Both are literals, so a rename has to be made in each.
    TUTO_LESSON_BASE_COMPLETED = "Em partidas de Guerra das Fontes, você [#00FF00]vence seguindo ondas de minions para destruir[#FFFFFF] as estruturas do inimigo, começando com [#00FF00]Torres[#FFFFFF], e eventualmente a [#00FF00]Fonte[#FFFFFF]. Você [#00FF00]nunca controla minions[#FFFFFF].";
    // Tells the player to follow their minions to the enemy tower and stay behind them to avoid
    // being attacked.
    TUTO_LESSON_TOWER = "Seus [#00FF00]minions[#FFFFFF] estão [#00FF00]surgindo[#FFFFFF]. [#00FF00]Siga-os[#FFFFFF] até a Torre inimiga. Lembre-se de [#00FF00]ficar atrás deles[#FFFFFF], para evitar ser atacado.";
    // Warns that towers kill most heroes quickly, and repeats the advice to let minions reach them
    // first.
    TUTO_LESSON_TOWER_WARN = "[#00FF00]Torres[#FFFFFF] podem [#00FF00]matar[#FFFFFF] a maioria dos heróis [#00FF00]rapidamente[#FFFFFF]. Deixe seus [#00FF00]minions avançarem até elas na sua frente[#FFFFFF], e então siga para atacar.";
    // Describes activating a Power-Up from its icon among the buttons at the bottom of the screen,
    // and states that using one consumes it for good.
    TUTO_LESSON_ITEM = "Você recebeu um Power-Up. [#00FF00]Ative um[#FFFFFF] Power-Up [#00FF00]clicando em seu ícone[#FFFFFF] nos botões ao longo da base da tela. Ativar um Power-Up o consome permanentemente.";
    // Contrasts with the line above: Power-Ups are normally gained between matches and can be used
    // by every character.
    TUTO_LESSON_ITEM_WARN = "[#00FF00]Power-Ups[#FFFFFF] normalmente [#00FF00]são adquiridos entre partidas[#FFFFFF], e podem ser ativados a qualquer momento. [#00FF00]Eles são poderes que todos seus personagens podem usar.[#FFFFFF]";
    // Explains switching the controlled hero through its icon at the lower left.
    TUTO_LESSON_CHANGEHERO = "Seus outros heróis estão na sua Base agora. Você pode [#00FF00]trocar[#FFFFFF] qual [#00FF00]herói[#FFFFFF] você está controlando [#00FF00]clicando em seu ícone[#FFFFFF] no canto inferior-esquerdo. Tente agora.";
    // Final lesson text. The \n separates the 'ready to play' line from the reminder that two
    // heroes are controlled for the player.
    TUTO_LESSON_CHANGEHERO_COMPLETED = "Você está pronto para jogar!\nUse seus heróis para [#00FF00]destruir a Fonte do inimigo[#FFFFFF] e vencer. Lembre-se, [#00FF00]dois heróis são controlados para você[#FFFFFF] enquanto você controla um.";
    // The whole sentence sits inside one green tag pair.
    TUTO_COMPLETED = "[#00FF00]Parabéns, você completou o Tutorial![#FFFFFF]";
    // First of two map-screen hints. It introduces the primary objective, and TUTO_INTERFACE_MAP2
    // carries on the same thought.
    TUTO_INTERFACE_MAP1 = "Aqui é onde você escolhe qual [#00FF00]partida jogar[#FFFFFF]. Toda partida tem um [#00FF00]Objetivo Primário[#FFFFFF] - que você deve fazer para vencer.";
    // Starts with 'E' ('And'), so it reads as the continuation of TUTO_INTERFACE_MAP1 rather than
    // as a standalone sentence.
    TUTO_INTERFACE_MAP2 = "E [#00FF00]objetivos secundários[#FFFFFF] para ganhar [#00FF00]emblemas e recompensas[#FFFFFF].";
    // States that three heroes must be chosen per match. The number three is literal text, and
    // nothing in this method enforces it.
    TUTO_INTERFACE_HEROES1 = "[#00FF00]Você tem de escolher três heróis para levar a toda partida[#FFFFFF]. Para mudar uma escolha que você fez, clique no ícone do personagem, no canto inferior-esquerdo.";
    // Points to a skill icon as the way to see that skill's effects, which are the descriptions
    // and stat tables assigned later in this method.
    TUTO_INTERFACE_HEROES2 = "Clique no [#00FF00]ícone de um skill[#FFFFFF] para ver seus efeitos.";
    // Mentions a limit of five Power-Ups per match and contrasts temporary Power-Ups with
    // permanent Equipment. The five is literal text only.
    TUTO_INTERFACE_ITEM1 = "Você pode [#00FF00]comprar Power-Ups[#FFFFFF] e levar até cinco diferentes para cada partida. Power-Ups permitem que você [#00FF00]temporariamente[#FFFFFF] torne seus personagens [#00FF00]mais poderosos[#FFFFFF].[#00FF00]Equipamentos[#FFFFFF] são Power-Ups com múltiplos níveis, e são [#00FF00]permanentes[#FFFFFF]";
    // First of three parallel 'not enough' messages. Each ends with a period and no trailing
    // space, so the leading space of BUY_MORE is what separates the two sentences: GOLD_NOTENOUGH
    // followed by BUY_MORE gives 'Você não tem ouro suficiente para comprar. Você gostaria de
    // comprar mais agora?'.
    GOLD_NOTENOUGH = "Você não tem ouro suficiente para comprar.";
    // Crystal version of the gold message, with the same ending, so joining it with BUY_MORE works
    // the same way.
    CRYSTALS_NOTENOUGH = "Você não tem cristais suficiente para comprar.";
    // Orb version of the same message. 'Orbs' stays in English here.
    ORBS_NOTENOUGH = "Você não tem Orbs suficiente para comprar.";
    // Starts with a space so it can follow any of the three 'not enough' sentences above without a
    // gap check; see the gold example.
    BUY_MORE = " Você gostaria de comprar mais agora?";
    // Gives two ways out: pick a different item to swap, or wait for the cooldown to end.
    CANT_SWITCH_ITEM = "Você não pode trocar um item que está em uso. Selecione outro item para a troca ou espere terminar o cooldown.";
    // Ends with ': ' so a crystal count can follow: this text plus '40' ends in 'Cristais
    // recebidos: 40'. The \n puts the refund line under the explanation.
    DEPRECIATE_WARNING = "Alguns itens foram removidos do jogo. Se você possuía algum deles, você recebeu devolta seu valor.\nCristais recebidos: ";
    // Row label that opens every hero skill stat table below, since each of those tables starts
    // with Strings.SKILL_EFFECT_COOLDOWN. It must be assigned before them, because each
    // SkillStatsStrings constructor receives the value the field holds when it is called.
    SKILL_EFFECT_COOLDOWN = "Recarga";
    // Label for direct damage. It is used in the skill tables and in the bomb and staff items,
    // e.g. DAMAGE + ': 50' reads 'Dano: 50' in the dwarven bomb text.
    SKILL_EFFECT_DAMAGE = "Dano";
    // Range label. Range rows hold distances with an 'm' suffix, such as '12m' for Leap and '18m'
    // for Eagle Flight.
    SKILL_EFFECT_RANGE = "Alcance";
    // Stun label. Most stun rows hold seconds, such as '0.8s' up to '2.2s' for Leap.
    SKILL_EFFECT_STUN = "Atordoar";
    // Duration label, and the first line of most consumable item texts: DURATION + ': 45s\n' +
    // ARMOR + ': +2 ' + USER gives 'Duração: 45s', a line break, then 'Armadura: +2 usuário'.
    SKILL_EFFECT_DURATION = "Duração";
    // Movement label. In the skill tables, rows starting with '+' are speed bonuses (Possession
    // '+25') and rows starting with '-' are slows (Called Shot '-20').
    SKILL_EFFECT_MOVEMENT = "Movimento";
    // Attack label, used both for buffs ('+15') and for reductions ('-2') in the skill tables. It
    // is also the row name in several item and equipment stat tables.
    SKILL_EFFECT_ATTACK = "Ataque";
    // Armor label. The equipment and consumable texts print it as 'Armadura: +2' and similar.
    SKILL_EFFECT_ARMOR = "Armadura";
    // Holds the same word as SKILL_EFFECT_COOLDOWN, but labels a bonus or penalty to all skill
    // recharges (rows like '+18' or '-12') rather than one skill's own recharge time. The two
    // fields are separate, so they can be reworded independently.
    SKILL_EFFECT_SKILL_COOLDOWNS = "Recarga";
    // Plain HP label, used for Rebirth's healing row and for the HP rows of item and equipment
    // tables.
    SKILL_EFFECT_HP = "HP";
    // HP-per-second label. Multiply its rows by a duration for the total healing: Regeneration at
    // level 1 lists 6 per second for 6s, which is 36 HP.
    SKILL_EFFECT_HPS = "HP p/ segundo";
    // Damage-per-second label. Blinding Light at level 1 lists 3 per second for 5s, a total of 15,
    // and at level 8 lists 10 per second, a total of 50.
    SKILL_EFFECT_DAMAGES = "Dano p/segundo";
    // HP-to-self label. It is paired with the allies label on the next line in the Lay on Hands
    // table.
    SKILL_EFFECT_HPSELF = "HP, própria";
    // HP-to-allies label. In Lay on Hands it runs from 25 to 83, against 30 to 100 for the caster.
    SKILL_EFFECT_HPALLIES = "HP, aliados";
    // Attack-drain label. In this method it appears only in the Sacrificial Dagger table.
    SKILL_EFFECT_ATTACK_DRAIN = "Dreno de ataque";
    // HP-drain label. In this method it appears only in the Sacrificial Dagger table, next to the
    // attack drain.
    SKILL_EFFECT_HP_DRAIN = "Dreno de HP";
    // Healing-per-target label used by Claim Life. That skill's description ties the healing to
    // the number of enemies hit, so three enemies hit at level 1 (6 each) would total 18.
    SKILL_EFFECT_HP_TARGET = "HP por alvo";
    // Maximum-damage label used by Caladbolg. Its description makes damage depend on the wave's
    // speed, so this row gives the upper bound.
    SKILL_EFFECT_MAX_DAMAGE = "Dano máximo";
    // Total-damage label used by Chi Blast, Poison Bolt and the two orb items, where the figure
    // covers the whole effect rather than one hit.
    SKILL_EFFECT_TOTAL_DAMAGE = "Dano total";
    // Repair label, used as the stat-table row name for the two repair spells.
    SKILL_EFFECT_REPAIR = "Reparos";
    // Initial-damage label, used only in Firewall's table.
    SKILL_EFFECT_INITIAL_DAMAGE = "Dano Inicial";
    // Teleport recharge label. It appears in the Shadow Dagger texts from the second level on, as
    // 'Recarga de Teleporte: 45s'.
    SKILL_EFFECT_TELEPORT_COOLDOWN = "Recarga de Teleporte";
    // Max HP label for the permanent equipment texts, e.g. 'Max HP: +14' for the first Blood
    // Amulet level.
    SKILL_EFFECT_MAX_HP = "Max HP";
    // Fireball damage label, used only in the Fire Staff texts, where it grows from 10 to 74.
    SKILL_EFFECT_FIREBALL_DAMAGE = "Dano Explosão";
    // Fireball recharge label, also used only in the Fire Staff texts, where the value stays at
    // 45s on all five levels.
    SKILL_EFFECT_FIREBALL_COOLDOWN = "Recarga Explosão";
    // Contains a \n, so in the Scroll of Geomancy text 'Volta a Altar' sits on one line and
    // 'Recarga: 45s' on the next.
    SKILL_EFFECT_ALTAR_COOLDOWN = "Volta a Altar\nRecarga";
    // Lower-case suffix placed after a number: HP_CURRENT + ': 10 ' + PER_SECOND gives 'HP Atual:
    // 10 por segundo'.
    SKILL_EFFECT_PER_SECOND = "por segundo";
    // Lower-case suffix for self-only buffs, giving 'Ataque: +3 usuário' in the weapon item texts.
    SKILL_EFFECT_USER = "usuário";
    // Current-HP label, combined with PER_SECOND in the healing and life item texts.
    SKILL_EFFECT_HP_CURRENT = "HP Atual";
    // Cast-time label, used only in the two teleport items as 'Tempo de Uso: 5s'.
    SKILL_EFFECT_CAST_TIME = "Tempo de Uso";
    // Area label joined to a shape word: AREA + ': ' + CIRCLE + ', 6' gives 'Área: Círculo, 6'.
    SKILL_EFFECT_AREA = "Área";
    // Shape word for the area line above. The ', 6' after it is literal in each item text, not
    // part of this field.
    SKILL_EFFECT_CIRCLE = "Círculo";
    // Area value for the two orb items, printed as 'Área: Mapa Inteiro'.
    SKILL_EFFECT_ENTIRE_ARENA = "Mapa Inteiro";
    // A full sentence used as the second line of the Town Gate text, after the cast time.
    SKILL_EFFECT_TELEPORT_BASE = "Teleporta seu herói à base.";
    // A full sentence used as the second line of the Teleport text, after the cast time.
    SKILL_EFFECT_TELEPORT_RANGE = "Teleporta seu herói a qualquer ponto no alcance.";
    SKILL_EFFECT_ALL_ALLIES = "todos aliados";
    // 'Especial' label that introduces one-off effects in the orb, bomb and staff texts.
    SKILL_EFFECT_SPECIAL = "Especial";
    // Structure note for the orb texts, printed as 'Especial: Afeta estruturas'.
    SKILL_EFFECT_AFFECTS_STRUCTURES = "Afeta estruturas";
    // Special effect of the two bomb items, printed as 'Especial: Empurra inimigos'.
    SKILL_EFFECT_PUSH_ENEMY = "Empurra inimigos";
    // Special effect of the vacuum and void staffs, placed between their area line and their
    // damage line.
    SKILL_EFFECT_DRAW_ENEMY = "Puxa inimigos ao centro";
    // Label for the repair spells' stat text, followed by the HP repaired: 'Prédios Aliados
    // Reparados: 60'.
    SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED = "Prédios Aliados Reparados";
    // Followed by a literal ' 0' in the two wand texts, giving 'Movimento: Reduzido a 0'.
    SKILL_EFFECT_REDUCED_TO = "Reduzido a";
    // Each skill gets a short _NAME field and a description field. HERO_STRINGS later passes both,
    // together with the matching _STATS table, into one SkillStrings.
    SKILL_RAVAGER_VICIOUS_SWING_NAME = "Ataque Violento";
    // Gives the hit area as a 3 by 4 rectangle in front of the hero. Those sizes exist only in
    // this text, not in the stat table.
    SKILL_RAVAGER_VICIOUS_SWING = "Ataca todos os inimigos em um retângulo de 3 por 4 à frente do Ravager.";
    // 'Salto' is also written out literally in several tutorial lessons, which do not read this
    // field.
    SKILL_RAVAGER_LEAP_NAME = "Salto";
    // Describes a move followed by a small circular hit that damages and stuns, matching the
    // damage and stun rows of the Leap table.
    SKILL_RAVAGER_LEAP = "Move ao local alvo, e atinge todos inimigos num circulo pequeno, causando dano e atordando-os.";
    // Name of the heal-over-time skill whose table lists HP per second and a fixed duration.
    SKILL_RAVAGER_REGENERATION_NAME = "Regeneração";
    // Heal-over-time description. The per-second figures and the duration are in the Regeneration
    // table below.
    SKILL_RAVAGER_REGENERATION = "Regenera gradualmente, ao longo de oito segundos.";
    // Name of the hero's fourth skill, whose table has six levels instead of eight.
    SKILL_RAVAGER_POSSESSION_NAME = "Possessão";
    // Lists the three stats the skill raises, Attack, Movement and Armor, which are the three
    // bonus rows of the Possession table after cooldown and duration.
    SKILL_RAVAGER_POSSESSION = "Aumenta em muito o Ataque, Movimento e Armadura por um periodo curto de tempo.";
    // Eight levels per row. Cooldown falls one second per level from 15s to 8s, and damage climbs
    // by 9: level 8 is 25 + 7 × 9 = 88.
    SKILL_RAVAGER_VICIOUS_SWING_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"15s", "14s", "13s", "12s", "11s", "10s", "9s", "8s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"25", "34", "43", "52", "61", "70", "79", "88"}),
    };
    // Range stays at 12m on all eight levels. Damage rises by 6 (18 to 60) and stun by 0.2s (0.8s
    // to 2.2s), while cooldown drops by one second to 12s and then by two to 10s at the last
    // level.
    SKILL_RAVAGER_LEAP_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "15s", "14s", "13s", "12s", "10s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"18", "24", "30", "36", "42", "48", "54", "60"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"0.8s", "1s", "1.2s", "1.4s", "1.6s", "1.8s", "2s", "2.2s"}),
    };
    // Duration is fixed at 6s, so total healing is the per-second row times six: 36 HP at level 1
    // and 138 at level 8.
    SKILL_RAVAGER_REGENERATION_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"20s", "18s", "17s", "15s", "14s", "12s", "11s", "9s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HPS, new string[] {"6", "9", "11", "13", "16", "18", "20", "23"}),
    };
    // Five rows of six entries. Movement grows by 7 (+25 to +60), Attack by 5 (+15 to +40) and
    // Armor by 1 (+2 to +7), while duration rises from 6s to 11s.
    SKILL_RAVAGER_POSSESSION_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"60s", "56s", "51s", "47s", "42s", "37s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"6s", "7s", "8s", "9s", "10s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"+25", "+32", "+39", "+46", "+53", "+60"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+15", "+20", "+25", "+30", "+35", "+40"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR, new string[] {"+2", "+3", "+4", "+5", "+6", "+7"}),
    };
    // Name of the Crusader's first skill; its table follows after the four descriptions.
    SKILL_CRUSADER_SWEEP_NAME = "Ataque Giratório";
    // Describes a small circle around the hero that damages and briefly stuns, matching the short
    // stun values in the Sweep table.
    SKILL_CRUSADER_SWEEP = "Causa dano e atordoa inimigos brevemente num circulo pequeno em volta do Crusader.";
    SKILL_CRUSADER_BLINDING_LIGHT_NAME = "Luz Divina";
    // Says the damage grows every second. The table gives it as a per-second row over a fixed 5s
    // duration.
    SKILL_CRUSADER_BLINDING_LIGHT = "Causa dano e reduz o ataque de todos inimigos em um círculo grande em volta do Crusader. O dano aumenta a cada segundo.";
    SKILL_CRUSADER_LAY_ON_HANDS_NAME = "Imposição de Mãos";
    // Heals the caster and allies in a large circle, which is why its table splits healing into
    // self and allies rows.
    SKILL_CRUSADER_LAY_ON_HANDS = "Cura o Crusader, assim como todos aliados em um círculo grande à sua volta.";
    SKILL_CRUSADER_EAGLE_FLIGHT_NAME = "Vôo da Águia";
    // Move-to-target strike with heavy damage and a stun, matching the range, damage and stun rows
    // of the Eagle Flight table.
    SKILL_CRUSADER_EAGLE_FLIGHT = "Move o Crusader até o inimigo-alvo. O alvo sofre dano pesado e é atordoado.";
    // Damage rises by 8 per level, from 24 to 80. Stun climbs from 0.2s in steps that repeat each
    // value twice, ending at 0.6s.
    SKILL_CRUSADER_SWEEP_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"24", "32", "40", "48", "56", "64", "72", "80"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"0.2s", "0.3s", "0.3s", "0.4s", "0.4s", "0.5s", "0.5s", "0.6s"}),
    };
    // Four rows of eight. Over the fixed 5s duration, damage per second goes from 3 to 10 (15 to
    // 50 in total), and Attack reduction deepens from -2 to -7.
    SKILL_CRUSADER_BLINDING_LIGHT_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"-2", "-3", "-3", "-4", "-5", "-6", "-6", "-7"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"3", "4", "5", "6", "7", "8", "9", "10"}),
    };
    // Self healing rises by 10 per level, from 30 to 100. Ally healing runs from 25 to 83, so at
    // each level the allies get less than the caster.
    SKILL_CRUSADER_LAY_ON_HANDS_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"22s", "20s", "19s", "17s", "16s", "14s", "13s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HPSELF, new string[] {"30", "40", "50", "60", "70", "80", "90", "100"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HPALLIES, new string[] {"25", "33", "41", "50", "58", "66", "75", "83"}),
    };
    // Six levels per row. Range is fixed at 18m, damage goes from 56 to 160, and cooldown falls
    // from 50s to 32s.
    SKILL_CRUSADER_EAGLE_FLIGHT_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"50s", "46s", "43s", "39s", "36s", "32s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"18m", "18m", "18m", "18m", "18m", "18m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"56", "75", "98", "116", "135", "160"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"1.2", "1.5", "1.8", "2.1", "2.4", "2.7"}),
    };
    // Name of the Soultaker's single-target skill.
    SKILL_SOULTAKER_CALLED_SHOT_NAME = "Tiro Certeiro";
    // States a damage-plus-immobilize effect 'pela duração', which refers to the duration row of
    // its table.
    SKILL_SOULTAKER_CALLED_SHOT = "Causa dano e impede o alvo de se mover pela duração.";
    SKILL_SOULTAKER_HORNET_NEST_NAME = "Ninho de Vespas";
    // Damage and a slow in a small circle, matching the damage-per-second and negative movement
    // rows below.
    SKILL_SOULTAKER_HORNET_NEST = "Causa dano e reduz a velocidade de todos inimigos em um círculo pequeno.";
    SKILL_SOULTAKER_RENDING_DASH_NAME = "Investida Cortante";
    // A dash that damages every enemy along the path, so its table holds range and damage but no
    // duration.
    SKILL_SOULTAKER_RENDING_DASH = "Move à localização-alvo e causa dano a todos inimigos no caminho.";
    SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME = "Adaga Sacrificial";
    // Describes draining the target's HP and Attack, the two drain rows of the Sacrificial Dagger
    // table.
    SKILL_SOULTAKER_SACRIFICIAL_DAGGER = "Drena HP e Ataque do alvo, reduzindo-o para fortalecer a Soultaker.";
    // Five rows of eight. Duration rises by 0.4s (3.2s to 6s), damage by 7 (20 to 69) and the slow
    // by 4 (-20 to -48), with range fixed at 12m.
    SKILL_SOULTAKER_CALLED_SHOT_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"9s", "8s", "8s", "7s", "7s", "6s", "6s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"3.2s", "3.6s", "4.0s", "4.4s", "4.8s", "5.2s", "5.6s", "6s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"20", "27", "34", "41", "48", "55", "62", "69"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"-20", "-24", "-28", "-32", "-36", "-40", "-44", "-48"}),
    };
    // Damage per second goes up by 2 (6 to 20) over a fixed 5s, a total of 30 to 100. The slow
    // deepens by 2 per level, from -15 to -29.
    SKILL_SOULTAKER_HORNET_NEST_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "16s", "15s", "14s", "12s", "11s", "10s", "8s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"6", "8", "10", "12", "14", "16", "18", "20"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"-15", "-17", "-19", "-21", "-23", "-25", "-27", "-29"}),
    };
    // Range is fixed at 18m. Damage goes from 20 to 66 while cooldown drops from 16s to 7s.
    SKILL_SOULTAKER_RENDING_DASH_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"16s", "15s", "14s", "12s", "11s", "10s", "9s", "7s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"18m", "18m", "18m", "18m", "18m", "18m", "18m", "18m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"20", "27", "33", "40", "46", "53", "59", "66"}),
    };
    // Attack drain runs from 5 to 13 and HP drain from 5 to 8, while the effect lasts 10s at the
    // first level and 15s at the last.
    SKILL_SOULTAKER_SACRIFICIAL_DAGGER_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"55s", "51s", "47s", "43s", "39s", "35s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"10s", "11s", "12s", "13s", "14s", "15s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK_DRAIN, new string[] {"5", "7", "8", "10", "11", "13"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HP_DRAIN, new string[] {"5", "6", "6", "7", "7", "8"}),
    };
    // Name of the Sand Queen's self-healing area attack.
    SKILL_SAND_QUEEN_CLAIM_LIFE_NAME = "Tomar Vida";
    // Ties the healing to how many enemies were hit, which the table expresses as HP per target.
    SKILL_SAND_QUEEN_CLAIM_LIFE = "Causa dano a todos inimigos num círculo pequeno em volta da Sand Queen. Ela recupera vida baseado em quantos inimigos foram atingidos.";
    SKILL_SAND_QUEEN_CURSE_NAME = "Maldição";
    // Single-target armor reduction plus damage over time, matching the negative armor and
    // per-second damage rows.
    SKILL_SAND_QUEEN_CURSE = "Reduz a armadura de um único alvo, e causa dano contínuo.";
    SKILL_SAND_QUEEN_SUMMON_NAME = "Invocar";
    // A pull with a stun while the target is dragged; the table gives that stun as a fixed 0.8s.
    SKILL_SAND_QUEEN_SUMMON = "Trás o inimigo à Sand Queen e causa dano pesado. O alvo é atordoado enquanto está sendo puxado.";
    SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME = "Sopro das Dunas";
    // An area root that lowers Attack and skill recharge, matching the negative Attack and
    // SKILL_COOLDOWNS rows of the Breath table.
    SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS = "Impede inimigos na área de se moverem, e reduz seu Ataque e Recarga de Habilidade.";
    // Eight levels per row. Damage rises by 5 (15 to 50) and healing per enemy hit by 2 (6 to 20).
    SKILL_SAND_QUEEN_CLAIM_LIFE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "14s", "13s", "12s", "11s", "9s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"15", "20", "25", "30", "35", "40", "45", "50"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HP_TARGET, new string[] {"6", "8", "10", "12", "14", "16", "18", "20"}),
    };
    // Duration grows by 0.5s per level, from 7s to 10.5s. Armor reduction goes from -1 to -5 and
    // damage per second from 6 to 15.
    SKILL_SAND_QUEEN_CURSE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"35s", "33s", "31", "28s", "26s", "24s", "22s", "19s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"7s", "7.5s", "8s", "8.5s", "9s", "9.5s", "10s", "10.5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR, new string[] {"-1", "-2", "-2", "-3", "-3", "-4", "-4", "-5"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"6", "8", "9", "10", "11", "13", "14", "15"}),
    };
    // Stun stays at 0.8s and range at 12m on all eight levels, while damage grows from 36 to 128.
    SKILL_SAND_QUEEN_SUMMON_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"36", "50", "62", "76", "88", "102", "114", "128"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s", "0.8s"}),
    };
    // Six levels per row. The skill-recharge penalty deepens by 4 per level, from -12 to -32, and
    // Attack falls by 2 per level, from -6 to -16.
    SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"70s", "65s", "60s", "55s", "50s", "45s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"12s", "13s", "14s", "15s", "16s", "17s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"9m", "9m", "9m", "9m", "9m", "9m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"-6", "-8", "-10", "-12", "-14", "-16"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS, new string[] {"-12", "-16", "-20", "-24", "-28", "-32"}),
    };
    // Name of the Sunbird's damage-over-time skill.
    SKILL_SUNBIRD_ENFLAME_NAME = "Incendiar";
    // Damage over time to the target and to enemies near it; the table gives it as a per-second
    // value over 5s.
    SKILL_SUNBIRD_ENFLAME = "Causa dano contínuo ao alvo e a todos inimigos que estiverem próximos dele.";
    SKILL_SUNBIRD_FIREWALL_NAME = "Muro de Chamas";
    // A placed wall that damages and slows, with an initial-damage row and a duration in its
    // table.
    SKILL_SUNBIRD_FIREWALL = "Posiciona um muro de chamas no local escolhido, que causa dano e reduz a velocidade de inimigos que cheguem próximos.";
    SKILL_SUNBIRD_FLAME_OF_HOPE_NAME = "Chama da Esperança";
    // A small-circle buff to Movement and Attack for allies, matching the two positive rows of its
    // table.
    SKILL_SUNBIRD_FLAME_OF_HOPE = "Aumenta o Movimento e Ataque de todos aliados em um círculo pequeno.";
    SKILL_SUNBIRD_REBIRTH_NAME = "Renascimento";
    // Describes fast HP recovery while unable to act, then damage to nearby enemies, which are the
    // HP and damage rows of the Rebirth table.
    SKILL_SUNBIRD_REBIRTH = "A Sunbird recupera HP rapidamente enquanto invulneravel e incapaz de agir. Ao final, causa dano a inimigos próximos.";
    // Over the fixed 5s duration, damage per second goes from 6 to 23, a total of 30 at level 1
    // and 115 at level 8.
    SKILL_SUNBIRD_ENFLAME_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"6", "9", "11", "13", "16", "18", "20", "23"}),
    };
    // Duration rises by 0.4s per level, from 5.2s to 8s. Initial damage goes from 4 to 16.
    SKILL_SUNBIRD_FIREWALL_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5.2s", "5.6s", "6s", "6.4s", "6.8s", "7.2s", "7.6s", "8s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_INITIAL_DAMAGE, new string[] {"4", "6", "7", "9", "11", "13", "15", "16"}),
    };
    // Duration stays at 12s. Movement rises by 3 (+9 to +30) and Attack by 1 (+3 to +10).
    SKILL_SUNBIRD_FLAME_OF_HOPE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"12s", "12s", "12s", "12s", "12s", "12s", "12s", "12s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"+9", "+12", "+15", "+18", "+21", "+24", "+27", "+30"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10"}),
    };
    // Six levels. Cooldown falls by 8 (90 to 50), healing rises by 28 (140 to 280) and the closing
    // damage by 15 (45 to 120).
    SKILL_SUNBIRD_REBIRTH_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"90", "82", "74", "66", "58", "50"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"4s", "4s", "4s", "4s", "4s", "4s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HP, new string[] {"140", "168", "196", "224", "252", "280"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"45", "60", "75", "90", "105", "120"}),
    };
    // The name is the same in Portuguese and English here.
    SKILL_PILL_BUG_CHAKRAM_NAME = "Chakram";
    // Hits the first target and then two nearby ones, matching the damage row and the short fixed
    // stun in the Chakram table.
    SKILL_PILL_BUG_CHAKRAM = "Afeta o alvo inicial, e então outros dois alvos próximos, causando dano e atordando brevemente.";
    SKILL_PILL_BUG_FLASH_BOMB_NAME = "Bomba de Luz";
    // A long stun over a large area; the table gives stun times from 2.5s to 5s.
    SKILL_PILL_BUG_FLASH_BOMB = "Atordoa todos inimigos numa área grande, por um longo período de tempo.";
    SKILL_PILL_BUG_BURROW_NAME = "Entocar";
    // Lists the limits while burrowed and the movement bonus, which is the only bonus row of the
    // Burrow table.
    SKILL_PILL_BUG_BURROW = "invisível, invulnerável e incapaz de atacar ou usar outros skills, o Pillbug ganha um bônus de movimento.";
    SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME = "Anão-Bomba";
    // A line hit followed by a circle hit, so one target can take the damage twice.
    SKILL_PILL_BUG_DWARVEN_FIREBOMB = "Causa dano a todos inimigos em uma linha até o local escolhido, e então denovo num círculo no local. Um alvo pode ser atingido duas vezes por essa habilidade.";
    // Stun is fixed at 0.1s on all eight levels. Damage rises by 7, from 21 to 70.
    SKILL_PILL_BUG_CHAKRAM_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"9s", "8s", "8s", "7s", "7s", "6s", "6s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"21", "28", "35", "42", "49", "56", "63", "70"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s", "0.1s"}),
    };
    // Stun duration goes from 2.5s to 5s, while cooldown falls from 23s to 12s.
    SKILL_PILL_BUG_FLASH_BOMB_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"2.5s", "2.9s", "3.2s", "3.6s", "3.9s", "4.3s", "4.6s", "5s"}),
    };
    // Cooldown is short, 6s down to 3s. The movement bonus grows by 8 per level, from +10 to +66.
    SKILL_PILL_BUG_BURROW_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"6s", "5s", "5s", "5s", "4s", "4s", "4s", "3s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"3.6s", "3.9s", "4.2s", "4.5s", "4.8s", "5.1s", "5.4", "5.7s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"+10", "+18", "+26", "+34", "+42", "+50", "+58", "+66"}),
    };
    // Six levels. Cooldown drops by 3 (60s to 45s) and damage rises by 15 (50 to 125).
    SKILL_PILL_BUG_DWARVEN_FIREBOMB_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"60s", "57s", "54s", "51s", "48s", "45s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"50", "65", "80", "95", "110", "125"}),
    };
    // Name of the Red Storm's charge; her name also appears in three other descriptions below as a
    // literal.
    SKILL_RED_STORM_CHARGE_NAME = "Carga";
    // Like the dwarven firebomb, one target can be hit twice, once on the path and once at the
    // destination.
    SKILL_RED_STORM_CHARGE = "Move a Red Storm até o alvo, causando dano a inimigos no caminho, assim como no local-alvo. Um alvo pode ser atingido duas vezes por essa habilidade.";
    SKILL_RED_STORM_CALADBOLG_NAME = "Caladbolg";
    // Damage depends on the wave's speed, which is why the table lists maximum damage rather than
    // a fixed amount.
    SKILL_RED_STORM_CALADBOLG = "Cria uma onda que avança enquanto perde velocidade. Dano é baseado na velocidade da onda. Onda se torna mais rápida e dura mais tempo a cada nível.";
    SKILL_RED_STORM_PUSH_THROUGH_NAME = "Resistir";
    // Describes plain invulnerability for the duration, so its table has only cooldown and
    // duration.
    SKILL_RED_STORM_PUSH_THROUGH = "A Red Storm se torna invulnerável pela duração.";
    SKILL_RED_STORM_SHATTER_BLOW_NAME = "Ataque Explosivo";
    // The 15% self-damage is stated only in this text and has no row in the Shatter Blow table.
    SKILL_RED_STORM_SHATTER_BLOW = "Causa dano pesado e atordoa inimigos num círculo grande em volta da Red Storm. Ela sofre dano igual a 15% de sua HP Máxima.";
    // Range is fixed at 9m. Damage goes from 16 to 55 and cooldown from 15s to 8s.
    SKILL_RED_STORM_CHARGE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"15s", "14s", "13s", "12s", "11s", "10s", "9s", "8s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"9m", "9m", "9m", "9m", "9m", "9m", "9m", "9m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"16", "22", "27", "33", "38", "44", "49", "55"}),
    };
    // Maximum damage rises by 9 per level, from 28 to 91. Stun goes from 1.2s to 2.3s.
    SKILL_RED_STORM_CALADBOLG_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"20s", "18s", "17s", "15s", "14s", "13s", "11s", "9s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MAX_DAMAGE, new string[] {"28", "37", "46", "55", "64", "73", "82", "91"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"1.2s", "1.4s", "1.5s", "1.7s", "1.8s", "2s", "2.1s", "2.3s"}),
    };
    // Duration grows by 0.25s per level, from 4.75s to 6.5s, with no damage row since the skill
    // only grants invulnerability.
    SKILL_RED_STORM_PUSH_THROUGH_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"20s", "18s", "17s", "15s", "14s", "13s", "11s", "9s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"4.75s", "5s", "5.25s", "5.5s", "5.75s", "6s", "6.25", "6.5s"}),
    };
    // Six levels. Damage rises by 32 per level, from 70 to 230, and stun goes from 1s to 1.8s.
    SKILL_RED_STORM_SHATTER_BLOW_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"45s", "42s", "40s", "37s", "35s", "32s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"70", "102", "134", "166", "198", "230"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"1s", "1.2s", "1.3s", "1.5s", "1.6s", "1.8s"}),
    };
    // Name of the Mind-Eater's single-target skill.
    SKILL_MIND_EATER_PARASITE_NAME = "Parasita";
    // Describes a slow plus damage over time on one target.
    SKILL_MIND_EATER_PARASITE = "Reduz Movimento e causa dano contínuo a um único alvo.";
    SKILL_MIND_EATER_BLACK_HOLE_NAME = "Buraco Negro";
    // Gives a two-second pull before the hit. That two seconds is text only and is separate from
    // the stun row of the table.
    SKILL_MIND_EATER_BLACK_HOLE = "Alvos são puxados em direção ao Mind-Eater por dois segundos. Inimigos que estejam na área ao final desse tempo sofrem dano e são atordoados.";
    SKILL_MIND_EATER_HIVE_MIND_NAME = "União de Mentes";
    // An ally buff to Attack and skill recharge, which are the two positive rows of the Hive Mind
    // table.
    SKILL_MIND_EATER_HIVE_MIND = "Melhora o Ataque e Recarga de Habilidades de todos aliados numa área muito grande em volta do Mind-Eater.";
    SKILL_MIND_EATER_DEVOUR_MIND_NAME = "Devorar Mente";
    // Reduces three enemy stats over a very large area, matching the three negative rows of the
    // Devour Mind table.
    SKILL_MIND_EATER_DEVOUR_MIND = "Reduz o Movimento, Armadura e Ataque de todos inimigos numa área muito grande em volta do Mind-Eater.";
    // Damage rises by 7 per level, from 21 to 70, with range fixed at 12m and stun from 0.8s to
    // 2.2s.
    SKILL_MIND_EATER_PARASITE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"21", "28", "35", "42", "49", "56", "63", "70"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"0.8s", "1s", "1.2s", "1.4s", "1.6s", "1.8s", "2s", "2.2s"}),
    };
    // Stun grows by 0.2s per level, from 1.6s to 3s. Damage goes from 20 to 69.
    SKILL_MIND_EATER_BLACK_HOLE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"20", "27", "34", "41", "48", "55", "62", "69"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_STUN, new string[] {"1.6s", "1.8s", "2s", "2.2s", "2.4s", "2.6s", "2.8s", "3s"}),
    };
    // The skill-recharge bonus rises by 6 per level, from +18 to +60, over a fixed 10s.
    SKILL_MIND_EATER_HIVE_MIND_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"10s", "10s", "10s", "10s", "10s", "10s", "10s", "10s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS, new string[] {"+18", "+24", "+30", "+36", "+42", "+48", "+54", "+60"}),
    };
    // Six levels. Movement reduction deepens by 5 (-25 to -50) and Attack by 3 (-6 to -21), while
    // cooldown falls from 78s to 36s.
    SKILL_MIND_EATER_DEVOUR_MIND_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"78s", "70s", "61s", "53s", "44s", "36s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"12s", "14s", "15s", "17s", "18s", "20s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"-25", "-30", "-35", "-40", "-45", "-50"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR, new string[] {"-3", "-4", "-6", "-7", "-8", "-10"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"-6", "-9", "-12", "-15", "-18", "-21"}),
    };
    // Name of the Ghost Emperor's line attack.
    SKILL_EMPEROR_CHI_BLAST_NAME = "Ataque do Chi";
    // Says the damage is dealt over two seconds; the table gives only the total.
    SKILL_EMPEROR_CHI_BLAST = "Causa dano ao longo de dois segundos em uma linha traçada a partir do Ghost Emperor.";
    SKILL_EMPEROR_SPIRITFORM_NAME = "Forma Espiritual";
    // Invulnerable but unable to use skills, with an Attack bonus, which is the only bonus row of
    // the Spirit Form table.
    SKILL_EMPEROR_SPIRITFORM = "O Ghost Emperor se torna invulnerável, mas incapaz de usar habilidades. Ele ainda pode atacar, e tem um bónus para Ataque.";
    SKILL_EMPEROR_INSPIRE_NAME = "Inspirar";
    // An area buff to Armor plus HP regeneration, matching the two bonus rows of the Inspire
    // table.
    SKILL_EMPEROR_INSPIRE = "Todos aliados numa área grande em volta do Ghost Emperor recebem um bónus de Armadura e regeneram HP.";
    SKILL_EMPEROR_ETERNAL_ARMY_NAME = "Exército Eterno";
    // An army that damages nearby enemies every second, so its table uses the per-second damage
    // label.
    SKILL_EMPEROR_ETERNAL_ARMY = "Convoca um exército que se move na direcção do inimigo mais próximo, causando dano a todos inimigos próximos a cada segundo.";
    // Two rows. Total damage rises by 12 per level, from 36 to 120, while cooldown falls from 25s
    // to 14s.
    SKILL_EMPEROR_CHI_BLAST_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"25s", "23s", "22s", "20s", "19s", "17s", "16s", "14s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_TOTAL_DAMAGE, new string[] {"36", "48", "60", "72", "84", "96", "108", "120"}),
    };
    // Duration grows by 0.3s per level, from 5s to 7.1s. The Attack bonus goes from +3 to +10.
    SKILL_EMPEROR_SPIRITFORM_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"23s", "21s", "20s", "18s", "17s", "15s", "14s", "12s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5.3s", "5.6s", "5.9s", "6.2s", "6.5s", "6.8s", "7.1s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+3", "+4", "+5", "+6", "+7", "+8", "+9", "+10"}),
    };
    // Over a 10s duration, HP per second runs from 2 to 7, so 20 to 70 HP in total. Armor rises
    // from +2 to +7.
    SKILL_EMPEROR_INSPIRE_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"30", "27", "25", "22", "20", "17", "15", "12"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"10", "10", "10", "10", "10", "10", "10", "10"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR, new string[] {"+2", "+3", "+3", "+4", "+5", "+5", "+6", "+7"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_HPS, new string[] {"2", "3", "4", "4", "5", "6", "7", "7"}),
    };
    // Six levels with a fixed 8s. Damage per second goes from 11 to 29, which is 88 to 232 in
    // total.
    SKILL_EMPEROR_ETERNAL_ARMY_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"70s", "66s", "62s", "58s", "54s", "50s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"8s", "8s", "8s", "8s", "8s", "8s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT, new string[] {"-15", "-20", "-25", "-30", "-35", "-40"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"11", "15", "18", "22", "25", "29"}),
    };
    // Name of the Shade Countess skill. Her skill fields use the DARK_ELF names, while her hero
    // fields use SHADE_COUNTESS.
    SKILL_DARK_ELF_POISON_BOLT_NAME = "Seta de Veneno";
    // Only the first target hit takes the damage over time, which the table gives as a total over
    // 6s.
    SKILL_DARK_ELF_POISON_BOLT = "A Shade Countess dispara uma seta na direção escolhida. O primeiro alvo a ser atingido sofre dano contínuo.";
    SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME = "Chuva de Flechas";
    // The damage lands in two halves. At level 1 the table lists 36, so each hit deals 18.
    SKILL_DARK_ELF_HAIL_OF_ARROWS = "Todos inimigos no local escolhido sofrem dano. O dano é aplicado duas vezes, com metade do dano total sendo aplicado cada vez.";
    SKILL_DARK_ELF_GHOST_STEP_NAME = "Passo Fantasma";
    // A teleport to the chosen spot with a brief Attack bonus, matching the range and Attack rows
    // below.
    SKILL_DARK_ELF_GHOST_STEP = "Teleporta a Shade Countess ao local escolhido. Ela ganha um breve bónus de Ataque.";
    SKILL_DARK_ELF_VOID_PORTAL_NAME = "Portal do Vazio";
    // Removes the target for a few seconds while it takes heavy damage, matching the fixed 5s
    // duration and the damage row.
    SKILL_DARK_ELF_VOID_PORTAL = "Remove o inimigo escolhido da batalha por alguns segundos, durante os quais ele sofre dano pesado.";
    // Total damage rises by 11 per level, from 33 to 110, spread over the fixed 6s duration.
    SKILL_DARK_ELF_POISON_BOLT_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "15s", "14s", "13s", "12s", "11s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_TOTAL_DAMAGE, new string[] {"33", "44", "55", "66", "77", "88", "99", "110"}),
    };
    // Damage goes from 36 to 120. Per the description, each level's figure is split into two equal
    // hits.
    SKILL_DARK_ELF_HAIL_OF_ARROWS_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"27s", "25s", "24s", "22s", "21s", "19s", "18s", "16s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"36", "48", "60", "72", "84", "96", "108", "120"}),
    };
    // Range is fixed at 18m and the bonus lasts 5s. Attack rises by 2 per level, from +6 to +20.
    SKILL_DARK_ELF_GHOST_STEP_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"18s", "17s", "16s", "14s", "13s", "12s", "11s", "9s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5s", "5s", "5s", "5s", "5s", "5s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"18m", "18m", "18m", "18m", "18m", "18m", "18m", "18m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+6", "+8", "+10", "+12", "+14", "+16", "+18", "+20"}),
    };
    // Six levels with a fixed 5s duration. Damage rises by 20 per level, from 55 to 155.
    SKILL_DARK_ELF_VOID_PORTAL_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"55s", "51s", "48s", "44s", "41s", "38s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"5s", "5s", "5s", "5s", "5s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"55", "75", "95", "115", "135", "155"}),
    };
    // The Electric Demon's skill names are kept in English in this table, unlike the other heroes'
    // skills.
    SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_NAME = "Call Lightning";
    // A delayed strike at the chosen spot; the delay is text only and has no row in the table.
    SKILL_ELECTRIC_DEMON_CALL_LIGHTNING = "Após alguns segundos, um relâmpago atinge o local seleccionado, causando dano pesado.";
    SKILL_ELECTRIC_DEMON_STATIC_FIELD_NAME = "Static Field";
    // Damage to nearby enemies for a few seconds, given in the table as damage per second over 6s.
    SKILL_ELECTRIC_DEMON_STATIC_FIELD = "O Electric Demon é envolto em energia, ferindo inimigos próximos por alguns segundos.";
    SKILL_ELECTRIC_DEMON_DUST_DEVIL_NAME = "Dust Devil";
    // A whirlwind that holds the enemy and damages gradually, matching the per-second damage and
    // duration rows.
    SKILL_ELECTRIC_DEMON_DUST_DEVIL = "Um redemoinho envolve o inimigo escolhido e o prende, ao mesmo tempo em que causa dano gradual.";
    SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_NAME = "Reap the Whirlwind";
    // Improves the hero's own Attack; the table gives only cooldown, duration and Attack.
    SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND = "Uma tempestade cobre o campo de batalha, melhorando o Ataque e todas Habilidades do Electric Demon.";
    // Cooldown falls by one second per level, from 12s to 5s. Damage goes from 24 to 83.
    SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"12s", "11s", "10s", "9s", "8s", "7s", "6s", "5s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"12m", "12m", "12m", "12m", "12m", "12m", "12m", "12m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE, new string[] {"24", "32", "41", "49", "58", "66", "75", "83"}),
    };
    // Over the fixed 6s duration, damage per second rises by 2 (6 to 20), which is 36 to 120 in
    // total.
    SKILL_ELECTRIC_DEMON_STATIC_FIELD_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"27s", "25s", "24s", "22s", "21s", "19s", "18s", "16s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"6s", "6s", "6s", "6s", "6s", "6s", "6s", "6s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"6", "8", "10", "12", "14", "16", "18", "20"}),
    };
    // Duration grows by one second per level, from 8s to 15s, with damage per second from 3 to 7:
    // 24 in total at level 1 and 105 at level 8.
    SKILL_ELECTRIC_DEMON_DUST_DEVIL_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"30s", "28s", "27s", "25s", "24s", "22s", "21s", "19s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"8s", "9s", "10s", "11s", "12s", "13s", "14s", "15s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_RANGE, new string[] {"6m", "6m", "6m", "6m", "6m", "6m", "6m", "6m"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES, new string[] {"3", "4", "4", "5", "5", "6", "6", "7"}),
    };
    // Six levels. Duration rises from 8s to 13s and Attack from +2 to +7.
    SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_STATS = new SkillStatsStrings[] {
      new SkillStatsStrings(Strings.SKILL_EFFECT_COOLDOWN, new string[] {"70s", "66s", "62s", "58s", "54s", "50s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION, new string[] {"8s", "9s", "10s", "11s", "12s", "13s"}),
      new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK, new string[] {"+2", "+3", "+4", "+5", "+6", "+7"}),
    };
    // Display name. HERO_STRINGS passes it after the English key string, so the two can differ
    // without affecting each other.
    HEROES_RAVAGER_NAME = "Ravager";
    // Hero descriptions name skills as literals ('Ataque Violento', 'Salto'), so renaming a skill
    // field does not update these texts.
    HEROES_RAVAGER_DESCRIPTION = "Uma máquina de destruição, capaz de causar dano físico passivo.\nAo lutar contra grupos grandes de inimigos, o Ataque Violento e Salto permitem que chegue à batalha e cause estrago em área. Ele é ideal para destruir estruturas, combinando seu poder de Regeneração e de Possessão.";
    // Display name for the Crusader, which matches the English key string in HERO_STRINGS.
    HEROES_CRUSADER_NAME = "Crusader";
    // The \n separates the role summary from the list of abilities.
    HEROES_CRUSADER_DESCRIPTION = "Um combatente corpo-a-corpo com armadura pesada, capaz de assumir papéis de apoio e de combate direto.\nCom seu poder sagrado, ele pode cegar e queimar inimigos, curar a si próprio e a aliados, voar até qualquer inimigo para atacá-los, e fazer ataques giratórios poderosos.";
    // Display name, identical to the key string used in HERO_STRINGS.
    HEROES_SOULTAKER_NAME = "Soultaker";
    // The \n separates the role sentence from the list of skills; the skill names inside are
    // literals.
    HEROES_SOULTAKER_DESCRIPTION = "Uma combatente veloz com alcance, óptima para caçar os heróis inimigos.\nEla pode fazer Tiros Certeiros para reduzir a velocidade de inimigos, atirar ninhos de vespas para ferir e distrair inimigos, fazer investidas rápidas pelo mapa, e atirar poderosas adagas sacrificiais que drenam a alma do inimigo.";
    // Display name that contains a space, as does its key in HERO_STRINGS.
    HEROES_SAND_QUEEN_NAME = "Sand Queen";
    // The line after the \n starts with a space, so that line begins indented by one character.
    HEROES_SAND_QUEEN_DESCRIPTION = "Uma guardiã maga, com dano corpo-a-corpo devastador.\n Ela pode Tomar a vida dos inimigos para feri-los e se recuperar, fazer Maldições poderosas, Invocar inimigos distantes, e Soprar uma poderosa tempestade de areia que prende e enfraquece inimigos.";
    // The hyphen in 'Mind-Eater' appears both here and in the HERO_STRINGS key.
    HEROES_MIND_EATER_NAME = "Mind-Eater";
    // Mentions Parasita, Buraco Negro, União das Mentes and Devorar Mente as literal names.
    HEROES_MIND_EATER_DESCRIPTION = "Um personagem de apoio, capaz de enfraquecer inimigos e fortalecer aliados. O Parasita paralisa e fere inimigos, enquanto seu Buraco Negro os puxa e atordoa. União das Mentes fortalece aliados próximos - especialmente heróis - e Devorar Mente enfraquece todos inimigos numa área imensa.";
    // Display name for the Sunbird.
    HEROES_SUNBIRD_NAME = "Sunbird";
    // A single literal describing the Sunbird's role and its four skills in order.
    HEROES_SUNBIRD_DESCRIPTION = "Um personagem de apoio resistente e com alcance, que pode jogar de forma agressiva./nEla pode Incendiar inimigos, causando dano a eles e todos próximos, criar Muros de Chamas para impedir o avanço dos inimigos, inspirar Esperança nos aliados, e Renascer para se recuperar de ferimentos e explodir inimigos.";
    // Display name with a space, 'Pill Bug', while the descriptions and tutorial texts write
    // 'Pillbug'.
    HEROES_PILL_BUG_NAME = "Pill Bug";
    // Describes Chakram interrupting skills, a use that appears only in this text.
    HEROES_PILL_BUG_DESCRIPTION = "Altamente adaptável e capaz de ferir e atrapalhar inimigos. Com Chakram, o Pillbug fere grupos de inimigos e os atordoa, podendo ser usado para interromper Habilidades. Flashbomb atordoa inimigos por longos períodos de tempo, enquanto Entocar permite que o Pillbug se mova livremente pelo campo de batalha. Anão-Bomba causa dano pesado em área.";
    // Display name for the Red Storm.
    HEROES_RED_STORM_NAME = "Red Storm";
    // Lists all four of her skills in the same order as the skill table.
    HEROES_RED_STORM_DESCRIPTION = "Capaz de causar mais dano que qualquer outro, e de aguentar ataques suficientes para causá-lo. Ela pode fazer uma Carga até os inimigos, causando dano e atordoando um inimigo, enviar uma onda de energia que fere e atordoa inimigos em uma área imensa, e se tornar invulnerável com Resistir. Ataque Explosivo causa dano imenso em área, e atordoa.";
    // Display name; the matching skill fields use the shorter EMPEROR prefix.
    HEROES_GHOST_EMPEROR_NAME = "Ghost Emperor";
    // Names the four skills of the Ghost Emperor as literals.
    HEROES_GHOST_EMPEROR_DESCRIPTION = "Um personagem de suporte resistente e com capacidade de causar dano surpresa. Ataque do Chi causa dano pesado, quanto todo ele é aplicado, enquanto Inspirar defende e cura aliados. Forma Espiritual torna o Emperor invulnerável e mais poderoso. Exército Eterno convoca um exército morto-vivo que pode destruir grandes grupos de inimigos.";
    // Display name; the matching skill fields use the DARK_ELF prefix.
    HEROES_SHADE_COUNTESS_NAME = "Shade Countess";
    // Mentions the four skills of the Shade Countess as literals.
    HEROES_SHADE_COUNTESS_DESCRIPTION = "A mestra do combate à distância. Seta de Veneno não possui limite de alcance e causa dano severo, enquanto Chuva de Flechas causa dano em área, à distância. Passo Fantasma a teleporta e aumenta seu poder de Ataque, enquanto o Portal do Vazio remove inimigos da batalha e os fere severamente.";
    // Display name for the Electric Demon.
    HEROES_ELECTRIC_DEMON_NAME = "Electric Demon";
    // The line after the \n begins with a space.
    HEROES_ELECTRIC_DEMON_DESCRIPTION = "O mestre dos trapaceiros, o Electric Demon usa poderes que confudem e surpreendem ambos amigos e inimigos.\n Seu poder sobre o clima permite que ele invoque relâmpagos, redemoinhos ou tempestades elétricas que cobrem grandes áreas e o tornam mais poderoso enquanto enfraquecem todos inimigos.";
    // Eleven HeroStrings, each holding an English key, the display name, the description and four
    // SkillStrings. In each hero the fourth skill is the one whose cooldown row has six entries,
    // while the first three have eight. The unqualified HEROES_ names and the Strings.-qualified
    // skill names refer to the same static fields assigned above.
    HERO_STRINGS = new HeroStrings[] {
      new HeroStrings("Ravager", HEROES_RAVAGER_NAME, HEROES_RAVAGER_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_RAVAGER_VICIOUS_SWING_NAME, Strings.SKILL_RAVAGER_VICIOUS_SWING, Strings.SKILL_RAVAGER_VICIOUS_SWING_STATS),
        new SkillStrings(Strings.SKILL_RAVAGER_LEAP_NAME, Strings.SKILL_RAVAGER_LEAP, Strings.SKILL_RAVAGER_LEAP_STATS),
        new SkillStrings(Strings.SKILL_RAVAGER_REGENERATION_NAME, Strings.SKILL_RAVAGER_REGENERATION, Strings.SKILL_RAVAGER_REGENERATION_STATS),
        new SkillStrings(Strings.SKILL_RAVAGER_POSSESSION_NAME, Strings.SKILL_RAVAGER_POSSESSION, Strings.SKILL_RAVAGER_POSSESSION_STATS),
      }),
      new HeroStrings("Crusader", HEROES_CRUSADER_NAME, HEROES_CRUSADER_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_CRUSADER_SWEEP_NAME, Strings.SKILL_CRUSADER_SWEEP, Strings.SKILL_CRUSADER_SWEEP_STATS),
        new SkillStrings(Strings.SKILL_CRUSADER_BLINDING_LIGHT_NAME, Strings.SKILL_CRUSADER_BLINDING_LIGHT, Strings.SKILL_CRUSADER_BLINDING_LIGHT_STATS),
        new SkillStrings(Strings.SKILL_CRUSADER_LAY_ON_HANDS_NAME, Strings.SKILL_CRUSADER_LAY_ON_HANDS, Strings.SKILL_CRUSADER_LAY_ON_HANDS_STATS),
        new SkillStrings(Strings.SKILL_CRUSADER_EAGLE_FLIGHT_NAME, Strings.SKILL_CRUSADER_EAGLE_FLIGHT, Strings.SKILL_CRUSADER_EAGLE_FLIGHT_STATS),
      }),
      new HeroStrings("Soultaker", HEROES_SOULTAKER_NAME, HEROES_SOULTAKER_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_SOULTAKER_CALLED_SHOT_NAME, Strings.SKILL_SOULTAKER_CALLED_SHOT, Strings.SKILL_SOULTAKER_CALLED_SHOT_STATS),
        new SkillStrings(Strings.SKILL_SOULTAKER_HORNET_NEST_NAME, Strings.SKILL_SOULTAKER_HORNET_NEST, Strings.SKILL_SOULTAKER_HORNET_NEST_STATS),
        new SkillStrings(Strings.SKILL_SOULTAKER_RENDING_DASH_NAME, Strings.SKILL_SOULTAKER_RENDING_DASH, Strings.SKILL_SOULTAKER_RENDING_DASH_STATS),
        new SkillStrings(Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME, Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER, Strings.SKILL_SOULTAKER_SACRIFICIAL_DAGGER_STATS),
      }),
      new HeroStrings("Sand Queen", HEROES_SAND_QUEEN_NAME, HEROES_SAND_QUEEN_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_SAND_QUEEN_CLAIM_LIFE_NAME, Strings.SKILL_SAND_QUEEN_CLAIM_LIFE, Strings.SKILL_SAND_QUEEN_CLAIM_LIFE_STATS),
        new SkillStrings(Strings.SKILL_SAND_QUEEN_CURSE_NAME, Strings.SKILL_SAND_QUEEN_CURSE, Strings.SKILL_SAND_QUEEN_CURSE_STATS),
        new SkillStrings(Strings.SKILL_SAND_QUEEN_SUMMON_NAME, Strings.SKILL_SAND_QUEEN_SUMMON, Strings.SKILL_SAND_QUEEN_SUMMON_STATS),
        new SkillStrings(Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME, Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS, Strings.SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_STATS),
      }),
      new HeroStrings("Mind-Eater", HEROES_MIND_EATER_NAME, HEROES_MIND_EATER_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_MIND_EATER_PARASITE_NAME, Strings.SKILL_MIND_EATER_PARASITE, Strings.SKILL_MIND_EATER_PARASITE_STATS),
        new SkillStrings(Strings.SKILL_MIND_EATER_BLACK_HOLE_NAME, Strings.SKILL_MIND_EATER_BLACK_HOLE, Strings.SKILL_MIND_EATER_BLACK_HOLE_STATS),
        new SkillStrings(Strings.SKILL_MIND_EATER_HIVE_MIND_NAME, Strings.SKILL_MIND_EATER_HIVE_MIND, Strings.SKILL_MIND_EATER_HIVE_MIND_STATS),
        new SkillStrings(Strings.SKILL_MIND_EATER_DEVOUR_MIND_NAME, Strings.SKILL_MIND_EATER_DEVOUR_MIND, Strings.SKILL_MIND_EATER_DEVOUR_MIND_STATS),
      }),
      new HeroStrings("Sunbird", HEROES_SUNBIRD_NAME, HEROES_SUNBIRD_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_SUNBIRD_ENFLAME_NAME, Strings.SKILL_SUNBIRD_ENFLAME, Strings.SKILL_SUNBIRD_ENFLAME_STATS),
        new SkillStrings(Strings.SKILL_SUNBIRD_FIREWALL_NAME, Strings.SKILL_SUNBIRD_FIREWALL, Strings.SKILL_SUNBIRD_FIREWALL_STATS),
        new SkillStrings(Strings.SKILL_SUNBIRD_FLAME_OF_HOPE_NAME, Strings.SKILL_SUNBIRD_FLAME_OF_HOPE, Strings.SKILL_SUNBIRD_FLAME_OF_HOPE_STATS),
        new SkillStrings(Strings.SKILL_SUNBIRD_REBIRTH_NAME, Strings.SKILL_SUNBIRD_REBIRTH, Strings.SKILL_SUNBIRD_REBIRTH_STATS),
      }),
      new HeroStrings("Pill Bug", HEROES_PILL_BUG_NAME, HEROES_PILL_BUG_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_PILL_BUG_CHAKRAM_NAME, Strings.SKILL_PILL_BUG_CHAKRAM, Strings.SKILL_PILL_BUG_CHAKRAM_STATS),
        new SkillStrings(Strings.SKILL_PILL_BUG_FLASH_BOMB_NAME, Strings.SKILL_PILL_BUG_FLASH_BOMB, Strings.SKILL_PILL_BUG_FLASH_BOMB_STATS),
        new SkillStrings(Strings.SKILL_PILL_BUG_BURROW_NAME, Strings.SKILL_PILL_BUG_BURROW, Strings.SKILL_PILL_BUG_BURROW_STATS),
        new SkillStrings(Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME, Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB, Strings.SKILL_PILL_BUG_DWARVEN_FIREBOMB_STATS),
      }),
      new HeroStrings("Red Storm", HEROES_RED_STORM_NAME, HEROES_RED_STORM_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_RED_STORM_CHARGE_NAME, Strings.SKILL_RED_STORM_CHARGE, Strings.SKILL_RED_STORM_CHARGE_STATS),
        new SkillStrings(Strings.SKILL_RED_STORM_CALADBOLG_NAME, Strings.SKILL_RED_STORM_CALADBOLG, Strings.SKILL_RED_STORM_CALADBOLG_STATS),
        new SkillStrings(Strings.SKILL_RED_STORM_PUSH_THROUGH_NAME, Strings.SKILL_RED_STORM_PUSH_THROUGH, Strings.SKILL_RED_STORM_PUSH_THROUGH_STATS),
        new SkillStrings(Strings.SKILL_RED_STORM_SHATTER_BLOW_NAME, Strings.SKILL_RED_STORM_SHATTER_BLOW, Strings.SKILL_RED_STORM_SHATTER_BLOW_STATS),
      }),
      new HeroStrings("Ghost Emperor", HEROES_GHOST_EMPEROR_NAME, HEROES_GHOST_EMPEROR_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_EMPEROR_CHI_BLAST_NAME, Strings.SKILL_EMPEROR_CHI_BLAST, Strings.SKILL_EMPEROR_CHI_BLAST_STATS),
        new SkillStrings(Strings.SKILL_EMPEROR_SPIRITFORM_NAME, Strings.SKILL_EMPEROR_SPIRITFORM, Strings.SKILL_EMPEROR_SPIRITFORM_STATS),
        new SkillStrings(Strings.SKILL_EMPEROR_INSPIRE_NAME, Strings.SKILL_EMPEROR_INSPIRE, Strings.SKILL_EMPEROR_INSPIRE_STATS),
        new SkillStrings(Strings.SKILL_EMPEROR_ETERNAL_ARMY_NAME, Strings.SKILL_EMPEROR_ETERNAL_ARMY, Strings.SKILL_EMPEROR_ETERNAL_ARMY_STATS),
      }),
      new HeroStrings("Shade Countess", HEROES_SHADE_COUNTESS_NAME, HEROES_SHADE_COUNTESS_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_DARK_ELF_POISON_BOLT_NAME, Strings.SKILL_DARK_ELF_POISON_BOLT, Strings.SKILL_DARK_ELF_POISON_BOLT_STATS),
        new SkillStrings(Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME, Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS, Strings.SKILL_DARK_ELF_HAIL_OF_ARROWS_STATS),
        new SkillStrings(Strings.SKILL_DARK_ELF_GHOST_STEP_NAME, Strings.SKILL_DARK_ELF_GHOST_STEP, Strings.SKILL_DARK_ELF_GHOST_STEP_STATS),
        new SkillStrings(Strings.SKILL_DARK_ELF_VOID_PORTAL_NAME, Strings.SKILL_DARK_ELF_VOID_PORTAL, Strings.SKILL_DARK_ELF_VOID_PORTAL_STATS),
      }),
      new HeroStrings("Electric Demon", HEROES_ELECTRIC_DEMON_NAME, HEROES_ELECTRIC_DEMON_DESCRIPTION, new SkillStrings[] {
        new SkillStrings(Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_NAME, Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING, Strings.SKILL_ELECTRIC_DEMON_CALL_LIGHTNING_STATS),
        new SkillStrings(Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD_NAME, Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD, Strings.SKILL_ELECTRIC_DEMON_STATIC_FIELD_STATS),
        new SkillStrings(Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL_NAME, Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL, Strings.SKILL_ELECTRIC_DEMON_DUST_DEVIL_STATS),
        new SkillStrings(Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_NAME, Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND, Strings.SKILL_ELECTRIC_DEMON_REAP_THE_WHIRLWIND_STATS),
      })
    };

    // Post-match strings
    PM_MINIONS_KILLED = " Minions Mortos";
    // Leading space lets a count go in front: '3' followed by this text gives '3 Torres
    // Destruídas'.
    PM_TOWERS_DESTROYED = " Torres Destruídas";
    // Same count-prefix shape as the towers line: '2 Heróis Mortos'.
    PM_HEROES_KILLED = " Heróis Mortos";
    // Ends with a colon, ready for an amount to follow.
    PM_VICTORY_BONUS = "Bônus de vitória:";
    // Button text; it holds the same word as MENU_NEXT_AUTO and MENU_RESUME, but in a separate
    // field.
    PM_PLAY_AGAIN = "Continuar";
    // Feedback events
    EVENT_FEEDBACK_ENEMY_HERO_KILLED = "Herói inimigo morto: ";
    // Ends with ': ' so a name can follow, like the enemy-hero message just above.
    EVENT_FEEDBACK_ALLY_HERO_KILLED = "Herói aliado derrotado: ";
    // The message for the player's own hero, with no name slot.
    EVENT_FEEDBACK_SELECTED_HERO_KILLED = "Você morreu.";
    // Plain statement with no slot for a name or a count.
    EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED = "Torre inimiga destruída.";
    // Counterpart of the enemy-tower message above.
    EVENT_FEEDBACK_ALLY_TOWER_DESTROYED = "Torre aliada destruída.";
    // A warning for a tower under attack, with no exclamation mark.
    EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK = "Sua torre está sob ataque.";
    // The Source warning ends with '!', unlike the tower warning above.
    EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK = "Sua Fonte está sob ataque!";
    // Leading space so a name can go in front: 'Crusader ganhou um Nível.'
    EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP = " ganhou um Nível.";
    // Upper-case banner text for the player's own hero.
    EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP = "SUBIU DE NÍVEL";
    // The seconds are part of the literal, so 30 cannot be changed without editing the text.
    EVENT_FEEDBACK_TIME_RUNNING_OUT = "30 segundos restantes!";
    // A separate field for the 60-second warning; its number is also literal.
    EVENT_FEEDBACK_TIME_RUNNING_OUT_60 = "60 segundos restantes!";
    // No leading space and no capital, so joining a name in front needs its own space: 'Ravager '
    // followed by this text.
    EVENT_FEEDBACK_RETURN_TO_ALTAR = "está retornando ao Altar";
    // The version for the player, capitalized, with no name slot.
    EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER = "Retornando ao Altar";
    // Leading space for a count in front: '2 Pontos restantes'.
    EVENT_FEEDBACK_INCREASE_SKILL_LEVEL = " Pontos restantes";
    // Loading Screen
    LOADING = "Carregando...";
    // The tutorial's mission line holds only the word 'Tutorial', with no objective after it.
    LOADING_MISSION_TUTORIAL = "Tutorial";
    // Mode name and objective are joined by a colon in one literal.
    LOADING_MISSION_SURVIVAL = "Sobrevivência: Defenda sua Fonte do inimigo";
    // Uses 'Guerra das Fontes', the same mode name as the tutorial lesson.
    LOADING_MISSION_SOURCE = "Guerra das Fontes: Destrua a Fonte inimiga";
    // Mode name 'Tempo Restrito', which is also used in the map hints below.
    LOADING_MISSION_TIMEATTACK = "Tempo Restrito: Apresse-se para destruir a Fonte inimiga";
    // Each secondary objective starts with '- ' and a short title, followed by a colon and the
    // rule.
    LOADING_SUBMISSION_SOURCENODAMAGE = "- Fonte Intacta: Não sofra dano à sua Fonte.";
    // Rule for the invincibility objective.
    LOADING_SUBMISSION_INVENCIBILITY = "- Invencibilidade: Um herói não deve morrer durante a partida.";
    // The ratio '4x' is literal text.
    LOADING_SUBMISSION_DOMINANCE = "- Dominação: Derrote 4x mais inimigos do que você é derrotado.";
    // Rule for keeping all allied towers standing until the end.
    LOADING_SUBMISSION_KEEPTOWERS = "- Não Perca Torres: Todas torres aliadas ainda devem permanecer ao final.";
    // Rule for keeping one tower undamaged.
    LOADING_SUBMISSION_ONETOWERNODAMAGE = "- Uma Torre Intacta: Uma torre deve permanecer intacta.";
    // Rule for taking no damage to any tower.
    LOADING_SUBMISSION_ALLTOWERSNODAMAGE = "- Torres Intactas: Não sofra dano a nenhuma torre.";
    // Ends with 'Derrote ' so text follows. If a count and KILLHERO2 come after it, '3' gives '-
    // Derrote o Chefe: Derrote 3 vezes'.
    LOADING_SUBMISSION_KILLHERO1 = "- Derrote o Chefe: Derrote ";
    // The leading space separates it from whatever comes before it.
    LOADING_SUBMISSION_KILLHERO2 = " vezes";
    // Ends with '- ' so a value can follow directly.
    LOADING_SUBMISSION_KILLINGSPREE1 = "- Massacre - ";
    // Leading space: '- Massacre - ' + '5' + this text gives '- Massacre - 5 inimigos derrotados
    // em sequência.'
    LOADING_SUBMISSION_KILLINGSPREE2 = " inimigos derrotados em sequência.";
    // A full sentence heading with no slot for item names.
    LOADING_ITEMS_TITLE = "Você pode melhorar sua performance com esses power-ups.";
    // Maps
    MAP_QUICKMATCH_NAME = "quickmatch";
    // Holds the same statement about quick matches as the map hint pattern: no experience, but
    // gold and practice.
    MAP_QUICKMATCH_DESCRIPTION = "Não há como ganhar experiência em Jogos Rápidos. Porém, eles servem para ganhar ouro e para treinar.";
    // Lower-case like the quickmatch name, with no number prefix.
    MAP_TUTORIAL_NAME = "tutorial";
    // A short hint that points to the Tutorial.
    MAP_TUTORIAL_DESCRIPTION = "Aprenda a jogar com o Tutorial.";
    // The number and period are part of the name text, so '1. Início' appears as written.
    // MAP_DESCRIPTIONS places this map at index 2, after quickmatch and tutorial.
    MAP_01_NAME = "1. Início";
    // States that towers and Sources ignore skills and take only normal attacks.
    MAP_01_DESCRIPTION = "Torres e Fontes são imunes a Habilidades. Apenas ataques normais as afetam.";
    // Name text of the second map, with its number built into the string.
    MAP_02_NAME = "2. Dois Inimigos";
    // A hint about the respawn delay growing with each death.
    MAP_02_DESCRIPTION = "Cada vez que um herói morre, ele levará mais tempo para voltar.";
    // Name text of the third map.
    MAP_03_NAME = "3. Expedição";
    // A hint that later campaign maps give more gold and experience.
    MAP_03_DESCRIPTION = "Mapas mais avançados na campanha te beneficiam com mais ouro e experiência.";
    // Name text of the fourth map.
    MAP_04_NAME = "4. Dois Caminhos";
    // States that the crystal reward for both secondary objectives is given only once.
    MAP_04_DESCRIPTION = "Completar ambos objetivos secundários em um mapa rende Cristais, mas apenas uma vez.";
    // Boss maps carry 'Chefe:' after the number. The title 'Corrida' reappears in
    // ACHIEVEMENT_BOSSMAP_1 and ACHIEVEMENT_BOSSMAP_ALL_1 as separate literals.
    MAP_05_NAME = "5. Chefe: Corrida";
    // A hint about enemies in timed maps growing stronger over time.
    MAP_05_DESCRIPTION = "Os inimigos em mapas de Tempo Restrito se tornam mais poderosos quanto mais você demorar.";
    // Name text; 'Sobrevivência' also appears in LOADING_MISSION_SURVIVAL.
    MAP_06_NAME = "6. Sobrevivência";
    // Describes the survival rule in general terms, without a time.
    MAP_06_DESCRIPTION = "Mapas de sobrevivência requerem que você sobreviva por um certo tempo.";
    // Name text of the seventh map.
    MAP_07_NAME = "7. Inimigos Futuros";
    // A hint about heroes specializing as they level.
    MAP_07_DESCRIPTION = "À medida que heróis ganham níveis e seus atributos melhoram, eles se tornam mais especializados.";
    // Name text of the eighth map.
    MAP_08_NAME = "8. Longo Alcance";
    // Level 30 is literal text here.
    MAP_08_DESCRIPTION = "No nível 30, você terá Pontos de Habilidade suficientes para aumentar todas habilidades ao máximo.";
    // Name text of the ninth map.
    MAP_09_NAME = "9. Culturas";
    // Names Red Storm and Ataque Explosivo as literals, so renaming that skill leaves this hint
    // unchanged.
    MAP_09_DESCRIPTION = "Muitas Habilidades Finais possuem desvantagens. O Ataque Explosivo da Red Storm causa dano a ela.";
    // Second boss map. 'Devastação' reappears in the BOSSMAP_2 achievements.
    MAP_10_NAME = "10. Chefe: Devastação";
    // A general warning about boss difficulty.
    MAP_10_DESCRIPTION = "Mapas de Chefe são mais difíceis que os outros. Treine muito para eles!";
    // Name text of map 11.
    MAP_11_NAME = "11. Modernidade";
    // A hint about team roles.
    MAP_11_DESCRIPTION = "Cada herói é ideal para um papel específico. Teste-os todos e forme o melhor time!";
    // Name text of map 12.
    MAP_12_NAME = "12. Anoitecer";
    // Repeats the timed-map advice from MAP_05.
    MAP_12_DESCRIPTION = "Tente vencer partidas de Tempo Restrito o mais rápido possível. Elas se tornam mais difíceis com o tempo.";
    // Name text of map 13.
    MAP_13_NAME = "13. Líderes";
    // Advice for survival matches.
    MAP_13_DESCRIPTION = "Tenha preferência por heróis com habilidades defensivas para partidas de Sobrevivência.";
    // Name text of map 14.
    MAP_14_NAME = "14. Blindados";
    // A tactical hint about focusing attacks on tougher enemies.
    MAP_14_DESCRIPTION = "Foque seus ataques para destruir inimigos mais resistentes.";
    // Third boss map; 'Revolução' reappears in the BOSSMAP_3 achievements.
    MAP_15_NAME = "15. Chefe: Revolução";
    // Mentions 'dois heróis', a count that exists only in this text.
    MAP_15_DESCRIPTION = "Contra dois heróis que causam dano rapidamente, o ataque pode ser a única defesa.";
    // Name text of map 16.
    MAP_16_NAME = "16. Ascensão";
    // A hint about area buffs helping minions.
    MAP_16_DESCRIPTION = "Benefícios em área geralmente garantem que seus minions vencerão em lutas contra os do inimigo.";
    // Name text of map 17.
    MAP_17_NAME = "17. Um Homem";
    // Advice on using movement skills.
    MAP_17_DESCRIPTION = "Use Habilidades de Movimento para entrar em lutas - ou para fugir das que você não pode vencer.";
    // Name text of map 18.
    MAP_18_NAME = "18. Amanhecer";
    // Names the Crusader as a literal.
    MAP_18_DESCRIPTION = "Combine o Crusader com heróis carregados de poderes ofensivos. Ele os defenderá.";
    // Name text of map 19.
    MAP_19_NAME = "19. Controle da Batalha";
    // Says every enemy in this battle can stun; that is a statement in text only.
    MAP_19_DESCRIPTION = "Não avance rápido demais. Todos inimigos nessa batalha são capazes de Atordoar.";
    // Fourth boss map; 'A Caçadora' reappears in the BOSSMAP_4 achievements.
    MAP_20_NAME = "20. Chefe: A Caçadora";
    // Advice on stopping stronger enemies from fleeing.
    MAP_20_DESCRIPTION = "Inimigos mais fortes geralmente conseguem fugir de lutas em que serão derrotados - a não ser que você os pare.";
    // Name text of map 21.
    MAP_21_NAME = "21. Fogo no Céu";
    // Advice to bring healing potions.
    MAP_21_DESCRIPTION = "No longo-prazo, danos contínuos irão se acumular. Traga muitas poções de cura!";
    // Name text of map 22.
    MAP_22_NAME = "22. Liga dos Engenheiros";
    // Writes the hero name as 'Soul Taker' with a space; it is a literal and does not read
    // HEROES_SOULTAKER_NAME.
    MAP_22_DESCRIPTION = "Use a combinação de velocidade e alcance da Soul Taker para atrapalhar seu inimigo em todo o mapa.";
    // Name text of map 23.
    MAP_23_NAME = "23. Guardiã Anciã";
    // Advice on combining weakening effects.
    MAP_23_DESCRIPTION = "Tente combinar habilidades com efeitos enfraquecedores semelhantes para devastar seus inimigos.";
    // Name text of map 24.
    MAP_24_NAME = "24. Invasão";
    // Advice on using fast heroes to slow the enemy.
    MAP_24_DESCRIPTION = "Heróis rápidos podem retardar o avanço do inimigo, e te ganhar tempo precioso.";
    // Fifth boss map; 'Penumbra' reappears in the BOSSMAP_5 achievements.
    MAP_25_NAME = "25. Chefe: Penumbra";
    // Warns about ranged enemies.
    MAP_25_DESCRIPTION = "Inimigos com alcance podem ser muito perigosos se você não se focar em derrotá-los rápido.";
    // Name text of map 26.
    MAP_26_NAME = "26. Guardiões da Paz";
    // Names Entocar and Pillbug as literals.
    MAP_26_DESCRIPTION = "Algumas habilidades - tais como o Entocar do Pillbug - permitem que o herói seja jogado de forma muito agressiva.";
    // Name text of map 27.
    MAP_27_NAME = "27. Destruidores";
    // Repeats Ravager skill names (Salto, Regeneração, Possessão) as literals.
    MAP_27_DESCRIPTION = "Salto, Regeneração e Possessão tornam o Ravager o destruidor de estruturas perfeito.";
    // Name text of map 28.
    MAP_28_NAME = "28. Espírito da Vingança";
    // Restates the respawn-delay rule from MAP_02.
    MAP_28_DESCRIPTION = "O ataque pode ser a melhor defesa. Toda vez que um inimigo é morto, ele demorará mais para retornar.";
    // Name text of map 29.
    MAP_29_NAME = "29. Rainhas Bárbaras";
    // Names Resistir and Ataque Explosivo as literals, the pairing that avoids Shatter Blow's
    // self-damage.
    MAP_29_DESCRIPTION = "O Resistir da Red Storm permite que ela use seu Ataque Explosivo sem sofrer dano.";
    // Sixth boss map.
    MAP_30_NAME = "30. Chefe: Sem Defesas";
    // A general hint about Power-Ups.
    MAP_30_DESCRIPTION = "Power-Ups podem mudar a direção de qualquer batalha.";
    // Name text of map 31; ACHIEVEMENT_BOSSMAP_7 uses a similar title.
    MAP_31_NAME = "31. Imperador";
    // Names the Ghost Emperor and his spirit form as literal text.
    MAP_31_DESCRIPTION = "Não ataque o Ghost Emperor enquanto ele estiver em sua Forma de Espírito.";
    // Name text of map 32; ACHIEVEMENT_BOSSMAP_8 uses a similar title.
    MAP_32_NAME = "32. Condessa";
    // Names the Shade Countess and her poison arrow as literal text.
    MAP_32_DESCRIPTION = "Tente esquivar a Seta Venenosa da Shade Countess para reduzir a capacidade dela de causar dano.";
    // Name text of map 33.
    MAP_33_NAME = "33. Sozinho";
    // A hint about weak minions and towers.
    MAP_33_DESCRIPTION = "Com minions e Torres fracas, seus heróis estão sozinhos.";
    // Name text of map 34.
    MAP_34_NAME = "34. Mestres da Força";
    // A hint about facing three strong heroes.
    MAP_34_DESCRIPTION = "Esse desafio o depara com os três heróis mais fortes do multiverso.";
    // Name text of map 35.
    MAP_35_NAME = "35. Mestres da Mente";
    // Three opponents, as stated in the text.
    MAP_35_DESCRIPTION = "Três heróis usam o poder de suas mentes para impedi-lo de avançar.";
    // Name text of map 36.
    MAP_36_NAME = "36. Mestres da Habilidade";
    // Wording parallel to MAP_35.
    MAP_36_DESCRIPTION = "Três heróis usam todas suas habilidades para impedi-lo de avançar.";
    // Name text of map 37.
    MAP_37_NAME = "37. Forças do Bem";
    // Three allied heroes, as stated in the text.
    MAP_37_DESCRIPTION = "Os três maiores heróis do multiverso se unem.";
    // Name text of map 38.
    MAP_38_NAME = "38. Forças do Mal";
    // Text counterpart of MAP_37.
    MAP_38_DESCRIPTION = "Os três vilões mais malignos do multiverso se unem.";
    // Name text of map 39.
    MAP_39_NAME = "39. Forças Neutras";
    // Completes the trio of 'Forças' maps.
    MAP_39_DESCRIPTION = "Os três heróis mais equilibrados do multiverso se unem contra você.";
    // Name text of map 40, the last numbered map.
    MAP_40_NAME = "40. Sem Tempo";
    // Warns of very little time.
    MAP_40_DESCRIPTION = "Quase não há tempo para destruir a Fonte inimiga.";
    // Builds 42 MapStrings in a fixed order: quickmatch at index 0, tutorial at 1, then map N at
    // index N + 1, so MAP_10 sits at index 11. Each entry pairs a name field with its description
    // field, both read from the values assigned just above.
    MAP_DESCRIPTIONS = new MapStrings[] {
      new MapStrings(Strings.MAP_QUICKMATCH_NAME, Strings.MAP_QUICKMATCH_DESCRIPTION),
      new MapStrings(Strings.MAP_TUTORIAL_NAME, Strings.MAP_TUTORIAL_DESCRIPTION),
      new MapStrings(Strings.MAP_01_NAME, Strings.MAP_01_DESCRIPTION),
      new MapStrings(Strings.MAP_02_NAME, Strings.MAP_02_DESCRIPTION),
      new MapStrings(Strings.MAP_03_NAME, Strings.MAP_03_DESCRIPTION),
      new MapStrings(Strings.MAP_04_NAME, Strings.MAP_04_DESCRIPTION),
      new MapStrings(Strings.MAP_05_NAME, Strings.MAP_05_DESCRIPTION),
      new MapStrings(Strings.MAP_06_NAME, Strings.MAP_06_DESCRIPTION),
      new MapStrings(Strings.MAP_07_NAME, Strings.MAP_07_DESCRIPTION),
      new MapStrings(Strings.MAP_08_NAME, Strings.MAP_08_DESCRIPTION),
      new MapStrings(Strings.MAP_09_NAME, Strings.MAP_09_DESCRIPTION),
      new MapStrings(Strings.MAP_10_NAME, Strings.MAP_10_DESCRIPTION),
      new MapStrings(Strings.MAP_11_NAME, Strings.MAP_11_DESCRIPTION),
      new MapStrings(Strings.MAP_12_NAME, Strings.MAP_12_DESCRIPTION),
      new MapStrings(Strings.MAP_13_NAME, Strings.MAP_13_DESCRIPTION),
      new MapStrings(Strings.MAP_14_NAME, Strings.MAP_14_DESCRIPTION),
      new MapStrings(Strings.MAP_15_NAME, Strings.MAP_15_DESCRIPTION),
      new MapStrings(Strings.MAP_16_NAME, Strings.MAP_16_DESCRIPTION),
      new MapStrings(Strings.MAP_17_NAME, Strings.MAP_17_DESCRIPTION),
      new MapStrings(Strings.MAP_18_NAME, Strings.MAP_18_DESCRIPTION),
      new MapStrings(Strings.MAP_19_NAME, Strings.MAP_19_DESCRIPTION),
      new MapStrings(Strings.MAP_20_NAME, Strings.MAP_20_DESCRIPTION),
      new MapStrings(Strings.MAP_21_NAME, Strings.MAP_21_DESCRIPTION),
      new MapStrings(Strings.MAP_22_NAME, Strings.MAP_22_DESCRIPTION),
      new MapStrings(Strings.MAP_23_NAME, Strings.MAP_23_DESCRIPTION),
      new MapStrings(Strings.MAP_24_NAME, Strings.MAP_24_DESCRIPTION),
      new MapStrings(Strings.MAP_25_NAME, Strings.MAP_25_DESCRIPTION),
      new MapStrings(Strings.MAP_26_NAME, Strings.MAP_26_DESCRIPTION),
      new MapStrings(Strings.MAP_27_NAME, Strings.MAP_27_DESCRIPTION),
      new MapStrings(Strings.MAP_28_NAME, Strings.MAP_28_DESCRIPTION),
      new MapStrings(Strings.MAP_29_NAME, Strings.MAP_29_DESCRIPTION),
      new MapStrings(Strings.MAP_30_NAME, Strings.MAP_30_DESCRIPTION),
      new MapStrings(Strings.MAP_31_NAME, Strings.MAP_31_DESCRIPTION),
      new MapStrings(Strings.MAP_32_NAME, Strings.MAP_32_DESCRIPTION),
      new MapStrings(Strings.MAP_33_NAME, Strings.MAP_33_DESCRIPTION),
      new MapStrings(Strings.MAP_34_NAME, Strings.MAP_34_DESCRIPTION),
      new MapStrings(Strings.MAP_35_NAME, Strings.MAP_35_DESCRIPTION),
      new MapStrings(Strings.MAP_36_NAME, Strings.MAP_36_DESCRIPTION),
      new MapStrings(Strings.MAP_37_NAME, Strings.MAP_37_DESCRIPTION),
      new MapStrings(Strings.MAP_38_NAME, Strings.MAP_38_DESCRIPTION),
      new MapStrings(Strings.MAP_39_NAME, Strings.MAP_39_DESCRIPTION),
      new MapStrings(Strings.MAP_40_NAME, Strings.MAP_40_DESCRIPTION)
    };
    // Item Package strings
    ITEMPACKAGE_HEALERS_KIT = "Kit do Curandeiro";
    // Second of the three package names; the healers' kit name is set just above it.
    ITEMPACKAGE_ATTACKERS_PACK = "Pacote do Atacante";
    // Third package name.
    ITEMPACKAGE_LEADER_REGALIA = "Relíquias do Líder";
    // Item Strings
    ITEM_SHADOW_DAGGER_NAME = "Adaga das Sombras";
    // Shadow Dagger's ITEM_DESCRIPTION entry has five per-level texts. The teleport recharge line
    // appears only from level 2, at 45s, and falls to 25s by level 5. Its preview texts show the
    // current value with the next one in parentheses, and the first reads 'N/A(45s)' for the
    // teleport line.
    ITEM_SHADOW_DAGGER_DESCRIPTION = "Essas armas perigosas ajudam um herói ambos a se aproximar e a derrotar suas vítimas";
    // Life Pendant name. Its five texts take Max HP from 0 to 18 and HP per second from +1 to +9,
    // in steps of 2.
    ITEM_LIFE_PENDANT_NAME = "Pendante da Vida";
    // Same wording as EQUIPMENT_LIFE_PENDANT_DESCRIPTION, but the fields are separate.
    ITEM_LIFE_PENDANT_DESCRIPTION = "Esse pendante faz com que o herói regenere constantemente";
    // Fire Staff name. Its item texts raise skill recharge by 8 per level (+5 to +37) and fireball
    // damage by 16 (10 to 74).
    ITEM_FIRE_STAFF_NAME = "Fire Staff";
    // Mentions skills and fireballs, the two stat lines of its item texts.
    ITEM_FIRE_STAFF_DESCRIPTION = "Esses cajados permitem que o herói use habilidades mais frequentemente, e também são capazes de lançar bolas de fogo";
    // Scroll name. Its texts raise Movement (+7 to +68) and skill recharge (+3 to +48), and cut
    // the Altar recharge from 45s to 20s.
    ITEM_SCROLL_OF_GEOMANCY_NAME = "Pergaminho de Geomancia";
    // Same text as EQUIPMENT_SCROLL_OF_GEOMANCY_DESCRIPTION.
    ITEM_SCROLL_OF_GEOMANCY_DESCRIPTION = "Esses pergaminhos misteriosos ajudam um herói a se mover e usar habilidades mais rápido,e permitem que ele se teleporte à sua Fonte";
    // Nexus Sword name. Its texts list Attack +2, +6, +11, +16 and +20, so preview index 1 reads
    // '+6 (+11)'.
    ITEM_NEXUS_SWORD_NAME = "Espada do Nexus";
    // Description of the sword.
    ITEM_NEXUS_SWORD_DESCRIPTION = "As espadas mais afiadas do multiverso ajudam seu Herói em batalha";
    // Boots name. Movement goes from +11 to +68 across the five levels.
    ITEM_BOOTS_OF_SPEED_NAME = "Botas da Velocidade";
    // Description of the boots.
    ITEM_BOOTS_OF_SPEED_DESCRIPTION = "O padrão dos aventureiros, essas botas ajudam heróis a se mover mais rápido";
    // Blood Amulet name. Max HP rises by 24 per level, from +14 to +110.
    ITEM_BLOOD_AMULET_NAME = "Amuleto de Sangue";
    // Same text as the equipment version, apart from the capitalized 'Herói'.
    ITEM_BLOOD_AMULET_DESCRIPTION = "Vestir esse amuleto torna um Herói mais resistente";
    // Charm name. Its item texts add a new stat at levels 2, 3 and 4: Max HP, then Movement, then
    // Attack. This matches the description's 'a cada melhoria'.
    ITEM_MANY_POINTED_CHARM_NAME = "Amuleto das Pontas";
    // Describes the charm's growing list of stats.
    ITEM_MANY_POINTED_CHARM_DESCRIPTION = "Inicialmente, esse amuleto ajuda no uso de habilidades, mas a cada melhoria um novo atributo se aprimora";
    // Silver Mail name. Armor goes from +1 to +5, and Movement starts at level 2 with +12 and
    // reaches +45.
    ITEM_SILVER_MAIL_NAME = "Malha Prateada";
    // Description of the silver mail.
    ITEM_SILVER_MAIL_DESCRIPTION = "Uma cota de malha tão leve que ela te faz andar mais rápido";
    // Plate Mail name. Armor rises by 2 (+2 to +10), and Max HP starts at level 2 with +10 and
    // reaches +40. This is the last of the ten items whose texts start with the
    // permanent-equipment header.
    ITEM_PLATE_MAIL_NAME = "Armadura de Placas";
    // Last description for the ten upgradeable items.
    ITEM_PLATE_MAIL_DESCRIPTION = "A armadura mais grossa e resistente que o dinheiro não pode comprar";
    // First single-use item. Its ITEM_DESCRIPTION entry uses one stat text instead of five-level
    // arrays: 45s, +2 armor for the user.
    ITEM_FINE_ARMOR_NAME = "Armadura Comum";
    // The '+2' here and the '+2' in the item's stat text are separate literals, so a balance
    // change means editing both.
    ITEM_FINE_ARMOR_DESCRIPTION = "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +2 de Armadura";
    // Superior armor: 80s and +4.
    ITEM_SUPERIOR_ARMOR_NAME = "Armadura Superior";
    // '+4' matches the stat text.
    ITEM_SUPERIOR_ARMOR_DESCRIPTION = "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +4 de Armadura";
    // Perfect armor: 80s and +7.
    ITEM_PERFECT_ARMOR_NAME = "Armadura Perfeita";
    // '+7' matches the stat text.
    ITEM_PERFECT_ARMOR_DESCRIPTION = "Torne seus personagens mais resistentes com uma armadura mais grossa! Dá +7 de Armadura";
    // Stat text gives 10 HP per second for 5s.
    ITEM_MINOR_HEALING_NAME = "Cura Menor";
    // The 50 HP here equals 10 per second × 5s from the item's stat text.
    ITEM_MINOR_HEALING_DESCRIPTION = "Você não vai precisar do Altar quando pode recuperar 50 HP com uma única poção!";
    // Stat text gives 20 HP per second for 5s.
    ITEM_HEALING_NAME = "Cura";
    // 100 HP equals 20 × 5s.
    ITEM_HEALING_DESCRIPTION = "Você não vai precisar do Altar quando pode recuperar 100 HP com uma única poção!";
    // Stat text gives 40 HP per second for 5s.
    ITEM_MAJOR_HEALING_NAME = "Cura Maior";
    // 200 HP equals 40 × 5s.
    ITEM_MAJOR_HEALING_DESCRIPTION = "Você não vai precisar do Altar quando pode recuperar 200 HP com uma única poção!";
    // Stat text gives +3 Attack for the user for 45s.
    ITEM_FINE_WEAPON_NAME = "Arma Comum";
    // '+3' matches the stat text.
    ITEM_FINE_WEAPON_DESCRIPTION = "Ataque melhor com uma arma superior. Dá +3 de Ataque";
    // +6 Attack for 80s.
    ITEM_SUPERIOR_WEAPON_NAME = "Arma Superior";
    // '+6' matches.
    ITEM_SUPERIOR_WEAPON_DESCRIPTION = "Ataque melhor com uma arma superior. Dá +6 de Ataque";
    // +12 Attack for 80s.
    ITEM_PERFECT_WEAPON_NAME = "Arma Perfeita";
    // '+12' matches.
    ITEM_PERFECT_WEAPON_DESCRIPTION = "Ataque melhor com uma arma superior. Dá +12 de Ataque";
    // +20 Movement for 45s.
    ITEM_FINE_BOOTS_NAME = "Botas Comuns";
    // '+20' matches.
    ITEM_FINE_BOOTS_DESCRIPTION = "Você chegará mais rápido com botas melhores! Dá +20 de Movimento";
    // +35 Movement for 80s.
    ITEM_SUPERIOR_BOOTS_NAME = "Botas Superiores";
    // '+35' matches.
    ITEM_SUPERIOR_BOOTS_DESCRIPTION = "Você chegará mais rápido com botas melhores! Dá +35 de Movimento";
    // +50 Movement for 80s.
    ITEM_PERFECT_BOOTS_NAME = "Botas Perfeitas";
    // '+50' matches.
    ITEM_PERFECT_BOOTS_DESCRIPTION = "Você chegará mais rápido com botas melhores! Dá +50 de Movimento";
    // Skill recharge +30 for 45s.
    ITEM_MINOR_FOCUS_POTION_NAME = "Poção de Foco Menor";
    // '+30' matches the stat text.
    ITEM_MINOR_FOCUS_POTION_DESCRIPTION = "Use todas suas habilidades com maior freqüência com +30 para Recarga de Habilidades";
    // +55 for 80s.
    ITEM_FOCUS_POTION_NAME = "Poção de Foco";
    // '+55' matches.
    ITEM_FOCUS_POTION_DESCRIPTION = "Use todas suas habilidades com maior freqüência com +55 para Recarga de Habilidades";
    // +80 for 80s.
    ITEM_MAJOR_FOCUS_POTION_NAME = "Poção de Foco Maior";
    // '+80' matches.
    ITEM_MAJOR_FOCUS_POTION_DESCRIPTION = "Use todas suas habilidades com maior freqüência com +80 para Recarga de Habilidades";
    // Stat text: 'Tempo de Uso: 5s' followed by the return-to-base sentence.
    ITEM_TOWNGATE_NAME = "Portal da Cidade";
    // Describes the instant return to base.
    ITEM_TOWNGATE_DESCRIPTION = "Não gaste seu tempo voltando para a base. Com um Portal da Cidade, você está lá";
    // Stat text: a 5s cast followed by the teleport-anywhere-in-range sentence.
    ITEM_TELEPORT_ENGINE_NAME = "Teleporte";
    // Calls the item 'Pergaminho de Teleporte' in the text, while the name field holds
    // 'Teleporte'.
    ITEM_TELEPORT_ENGINE_DESCRIPTION = "Todo local está a um passo de distância quando você tem um Pergaminho de Teleporte";
    // Circle radius 6, +2 Armor for all allies, 30s.
    ITEM_SYMBOL_OF_CAUTION_NAME = "Símbolo da Cautela";
    // '+2' matches.
    ITEM_SYMBOL_OF_CAUTION_DESCRIPTION = "Empurre seu time para frente com resistência a mais! Dá +2 de Armadura a todos aliados próximos";
    // +4 Armor, 60s.
    ITEM_MARK_OF_CAUTION_NAME = "Marca da Cautela";
    // '+4' matches.
    ITEM_MARK_OF_CAUTION_DESCRIPTION = "Empurre seu time para frente com resistência a mais! Dá +4 de Armadura a todos aliados próximos";
    // +7 Armor, 60s.
    ITEM_EMBLEM_OF_CAUTION_NAME = "Runa da Cautela";
    // '+7' matches.
    ITEM_EMBLEM_OF_CAUTION_DESCRIPTION = "Empurre seu time para frente com resistência a mais! Dá +7 de Armadura a todos aliados próximos";
    // 10 HP per second for 5s to all allies in the circle.
    ITEM_SYMBOL_OF_LIFE_NAME = "Símbolo da Vida";
    // 50 HP equals 10 × 5s.
    ITEM_SYMBOL_OF_LIFE_DESCRIPTION = "Mantenha seu time na luta com rápidos 50 HP!";
    // 20 per second for 5s.
    ITEM_MARK_OF_LIFE_NAME = "Marca da Vida";
    // 100 equals 20 × 5s.
    ITEM_MARK_OF_LIFE_DESCRIPTION = "Mantenha seu time na luta com rápidos 100 HP!";
    // 40 per second for 5s.
    ITEM_EMBLEM_OF_LIFE_NAME = "Runa da Vida";
    // 200 equals 40 × 5s.
    ITEM_EMBLEM_OF_LIFE_DESCRIPTION = "Mantenha seu time na luta com rápidos 200 HP!";
    // +3 Attack to allies for 30s.
    ITEM_SYMBOL_OF_WRATH_NAME = "Símbolo da Fúria";
    // '+3' matches.
    ITEM_SYMBOL_OF_WRATH_DESCRIPTION = "Acabe com o dia dos seus inimigos com +3 de Ataque para todos aliados próximos";
    // +6 Attack for 60s.
    ITEM_MARK_OF_WRATH_NAME = "Marca da Fúria";
    // '+6' matches.
    ITEM_MARK_OF_WRATH_DESCRIPTION = "Acabe com o dia dos seus inimigos com +6 de Ataque para todos aliados próximos";
    // +12 Attack for 60s.
    ITEM_EMBLEM_OF_WRATH_NAME = "Runa da Fúria";
    // '+12' matches.
    ITEM_EMBLEM_OF_WRATH_DESCRIPTION = "Acabe com o dia dos seus inimigos com +12 de Ataque para todos aliados próximos";
    // +20 Movement to allies for 30s.
    ITEM_SYMBOL_OF_SPEED_NAME = "Símbolo da Rapidez";
    // '+20' matches.
    ITEM_SYMBOL_OF_SPEED_DESCRIPTION = "Traga todo o time com você com +20 de Movimento para todos aliados próximos";
    // +35 for 60s.
    ITEM_MARK_OF_SPEED_NAME = "Marca da Rapidez";
    // '+35' matches.
    ITEM_MARK_OF_SPEED_DESCRIPTION = "Traga todo o time com você com +35 de Movimento para todos aliados próximos";
    // +50 for 60s.
    ITEM_EMBLEM_OF_SPEED_NAME = "Runa da Rapidez";
    // '+50' matches.
    ITEM_EMBLEM_OF_SPEED_DESCRIPTION = "Traga todo o time com você com +50 de Movimento para todos aliados próximos";
    // +30 skill recharge to allies for 30s.
    ITEM_SYMBOL_OF_FOCUS_NAME = "Símbolo de Foco";
    // '+30' matches.
    ITEM_SYMBOL_OF_FOCUS_DESCRIPTION = "Mantenha seus aliados focados na luta com +30 para Recarga de Habilidades";
    // +55 for 60s.
    ITEM_MARK_OF_FOCUS_NAME = "Marca de Foco";
    // '+55' matches.
    ITEM_MARK_OF_FOCUS_DESCRIPTION = "Mantenha seus aliados focados na luta com +55 para Recarga de Habilidades";
    // +80 for 60s.
    ITEM_EMBLEM_OF_FOCUS_NAME = "Runa de Foco";
    // '+80' matches.
    ITEM_EMBLEM_OF_FOCUS_DESCRIPTION = "Mantenha seus aliados focados na luta com +80 para Recarga de Habilidades";
    // 8 damage per second for 8s, with -2 armor.
    ITEM_CORROSIVE_POTION_NAME = "Poção Corrosiva";
    // 64 equals 8 × 8s.
    ITEM_CORROSIVE_POTION_DESCRIPTION = "Derreta seus inimigos com ácido! 64 de dano ao todo e -2 de armadura";
    // 16 per second for 8s, with -4 armor.
    ITEM_ACID_POTION_NAME = "Poção Ácida";
    // 128 equals 16 × 8s.
    ITEM_ACID_POTION_DESCRIPTION = "Derreta seus inimigos com ácido! 128 de dano ao todo e -4 de armadura";
    // 30 total damage over 6s across the whole map, structures included.
    ITEM_ORB_OF_TREMOR_NAME = "Orbe do Tremor";
    // 30 matches the TOTAL_DAMAGE line.
    ITEM_ORB_OF_TREMOR_DESCRIPTION = "Derrube o inimigo com 30 de dano para todos heróis, minions e estruturas";
    // A whole-map orb with a larger total.
    ITEM_ORB_OF_EARTHQUAKE_NAME = "Orbe do Terremoto";
    // Describes the earthquake orb's damage to heroes, minions and structures.
    ITEM_ORB_OF_EARTHQUAKE_DESCRIPTION = "Derrube o inimigo com 50 de dano para todos heróis, minions e estruturas";
    // 50 damage plus a push.
    ITEM_DWARVEN_BOMB_NAME = "Bomba Anã";
    // 50 matches.
    ITEM_DWARVEN_BOMB_DESCRIPTION = "Destrua a oposição com 50 de dano e ainda jogue-os longe!";
    // 100 damage plus a push.
    ITEM_GIANT_BOMB_NAME = "Bomba Gigante";
    // 100 matches.
    ITEM_GIANT_BOMB_DESCRIPTION = "Destrua a oposição com 100 de dano e ainda jogue-os longe!";
    // Stat text: 60 HP repaired over 10s.
    ITEM_REPAIR_SPELL_NAME = "Feitiço de Reparos";
    // 60 matches.
    ITEM_REPAIR_SPELL_DESCRIPTION = "Defenda sua base com esse feitiço, reparando 60 HP de suas estruturas!";
    // Stat text: 120 HP repaired over 10s.
    ITEM_GREATER_REPAIR_NAME = "Reparo Maior";
    // Repair description of the greater spell.
    ITEM_GREATER_REPAIR_DESCRIPTION = "Defenda sua base com esse feitiço, reparando 60 HP de suas estruturas!";
    // Movement is set to 0 for 3s in a circle of radius 6.
    ITEM_EVERFROST_WAND_NAME = "Bastão do Inverno";
    // '3 segundos' matches the 3s duration.
    ITEM_EVERFROST_WAND_DESCRIPTION = "Prenda seus inimigos por 3 segundos com esse bastão!";
    // Same effect as the everfrost wand, lasting 5s.
    ITEM_PERMAFROST_WAND_NAME = "Bastão Ártico";
    // '5 segundos' matches.
    ITEM_PERMAFROST_WAND_DESCRIPTION = "Prenda seus inimigos por 5 segundos com esse bastão!";
    // Pulls enemies to the center and deals 4 per second for 10s.
    ITEM_VACUUM_STAFF_NAME = "Cajado do Vácuo";
    // 'até 40' equals 4 × 10s.
    ITEM_VACUUM_STAFF_DESCRIPTION = "Faça uma armadilha com esse cajado, e seus inimigos sofrerão até 40 de dano!";
    // 8 per second for 10s.
    ITEM_VOID_STAFF_NAME = "Cajado do Vazio";
    // 'até 80' equals 8 × 10s. This is the last field read by the ITEM_DESCRIPTION table built
    // next, which lists the items in the same order as the assignments above: ten upgradeable
    // items first, then single-use ones.
    ITEM_VOID_STAFF_DESCRIPTION = "Faça uma armadilha com esse cajado, e seus inimigos sofrerão até 80 de dano!";

    // Item Stats
    STATS_PERMANENT_EQUIPMENT = "[#FFA500]Equip. Permanente[#FFFFFF]\n";

    // Item Descriptions
    ITEM_DESCRIPTION = new ItemStrings[] {
      new ItemStrings(Strings.ITEM_SHADOW_DAGGER_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +1\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +7",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +3\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +15\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +7\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +17\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 35s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +10\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +25\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 30s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +13\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +34\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 25s"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +1 (+3)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 7 (+15)\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": N/A(45s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +3 (+7)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 15 (+17)\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 45s(35s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +7 (+10)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 17 (+25)\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 35s(30s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +10 (+13)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 25 (+34)\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 30s(25s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +13 (max)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 34 (max)\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_COOLDOWN + ": 25s(max)"},
                       Strings.ITEM_SHADOW_DAGGER_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"2", "6", "11", "16", "20"})}),
      new ItemStrings(Strings.ITEM_LIFE_PENDANT_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 0\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +1",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 6\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +3",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 10\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +5",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 14\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +7",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 18\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +9"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 0(+6)\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +1(+3)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +6(+10)\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +3(+5)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +10(+14)\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +5(+7)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +14(+18)\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +7(+9)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": 18(max)\n"
                                      + Strings.SKILL_EFFECT_HPS + ": +9(max)"},
                       Strings.ITEM_LIFE_PENDANT_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"2", "6", "11", "16", "20"})}),
      new ItemStrings(Strings.ITEM_FIRE_STAFF_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +5\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 10\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +13\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 26\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +21\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 42\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +29\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 58\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +37\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 74\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +5(+13)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 10(26)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +13(+21)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 26(42)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +21(+29)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 42(58)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +29(+37)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 58(74)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +37(max)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_DAMAGE + ": 74(max)\n"
                                      + Strings.SKILL_EFFECT_FIREBALL_COOLDOWN + ": 45s"},
                       Strings.ITEM_FIRE_STAFF_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"2", "6", "11", "16", "20"})}),
      new ItemStrings(Strings.ITEM_SCROLL_OF_GEOMANCY_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +7\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +3\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 45s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +21\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +12\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 35s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +36\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +24\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 30s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +51\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +37\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 25s",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +68\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +48\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 20s"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +7(+21)\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +3(+12)\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 45s(35s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +21(+36)\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +12(+24)\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 35s(30s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +36(+51)\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +24(+37)\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 30s(25s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +51(+68)\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +37(+48)\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 25s(20s)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +68(max)\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +48(max)\n"
                                      + Strings.SKILL_EFFECT_ALTAR_COOLDOWN + ": 20s(max)"},
                       Strings.ITEM_SCROLL_OF_GEOMANCY_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"2", "6", "11", "16", "20"})}),
      new ItemStrings(Strings.ITEM_NEXUS_SWORD_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +2",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +6",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +11",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +16",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +20"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +2 (+6)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +6 (+11)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +11 (+16)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +16 (+20)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ATTACK + ": +20 (max)"},
                       Strings.ITEM_NEXUS_SWORD_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"2", "6", "11", "16", "20"})}),
      new ItemStrings(Strings.ITEM_BOOTS_OF_SPEED_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +11",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +26",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +40",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +54",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +68"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +11 (+26)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +26 (+40)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +40 (+54)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +54 (+68)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MOVEMENT + ": +68 (max)"},
                       Strings.ITEM_BOOTS_OF_SPEED_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"11", "26", "40", "54", "68"})}),
      new ItemStrings(Strings.ITEM_BLOOD_AMULET_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +14",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +38",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +62",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +86",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +110"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +14 (+38)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +38 (+62)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +62 (+86)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +86 (+110)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_MAX_HP + ": +110 (max)"},
                       Strings.ITEM_BLOOD_AMULET_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                         new string[] {"14", "38", "62", "86", "110"})}),
      new ItemStrings(Strings.ITEM_MANY_POINTED_CHARM_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +13",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +32\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +10",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +44\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +21\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +6",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +52\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +27\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +13\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +1",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +60\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +33\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +18\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +3"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +13 (+32)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": 0 (+10)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +32 (+44)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +10 (+21)\n" + Strings.SKILL_EFFECT_MOVEMENT + ": 0(+6)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +44 (+52)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +21 (+27)\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +6 (+13)\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": 0 (+1)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +52 (+60)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +27 (+33)\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +13 (+18)\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +1 (+3)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +60 (max)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +33 (max)\n" + Strings.SKILL_EFFECT_MOVEMENT + ": +18 (max)\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +3 (max)"},
                       Strings.ITEM_MANY_POINTED_CHARM_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"13", "32", "44", "52", "60"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                         new string[] {"0", "10", "21", "27", "33"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"0", "0", "6", "13", "18"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"0", "0", "0", "1", "3"})}),
      new ItemStrings(Strings.ITEM_SILVER_MAIL_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +1",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +2\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +12",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +3\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +23",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +4\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +35",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +5\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +45"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +1 (+2)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": 0 (+12)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +2 (+3)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +12 (+23)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +3 (+4)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +23 (+35)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +4 (+5)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +35 (+45)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +5 (max)\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +45 (max)"},
                       Strings.ITEM_SILVER_MAIL_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"1", "2", "3", "4", "5"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"0", "12", "23", "35", "45"})}),
      new ItemStrings(Strings.ITEM_PLATE_MAIL_NAME,
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +2",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +4\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +10",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +6\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +20",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +8\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +30",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +10\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +40"},
                      new string[] {Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +2 (+4)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": 0 (+10)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +4 (+6)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +10 (+20)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +6 (+8)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +20 (+30)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +8 (+10)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +30 (+40)",
                                    Strings.STATS_PERMANENT_EQUIPMENT + Strings.SKILL_EFFECT_ARMOR + ": +10 (max)\n"
                                      + Strings.SKILL_EFFECT_MAX_HP + ": +40 (max)"},
                       Strings.ITEM_PLATE_MAIL_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"2", "4", "6", "8", "10"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                         new string[] {"0", "10", "20", "30", "40"})}),
      new ItemStrings(Strings.ITEM_FINE_ARMOR_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 45s\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +2 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_FINE_ARMOR_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"45s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"2"})}),
      new ItemStrings(Strings.ITEM_SUPERIOR_ARMOR_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +4 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_SUPERIOR_ARMOR_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"4"})}),
      new ItemStrings(Strings.ITEM_PERFECT_ARMOR_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +7 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_PERFECT_ARMOR_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"7"})}),
      new ItemStrings(Strings.ITEM_MINOR_HEALING_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": 10 " + Strings.SKILL_EFFECT_PER_SECOND,
                       Strings.ITEM_MINOR_HEALING_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"10"})}),
      new ItemStrings(Strings.ITEM_HEALING_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": 20 " + Strings.SKILL_EFFECT_PER_SECOND,
                       Strings.ITEM_HEALING_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"20"})}),
      new ItemStrings(Strings.ITEM_MAJOR_HEALING_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": 40 " + Strings.SKILL_EFFECT_PER_SECOND,
                       Strings.ITEM_MAJOR_HEALING_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"40"})}),
      new ItemStrings(Strings.ITEM_FINE_WEAPON_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 45s\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +3 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_FINE_WEAPON_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"45s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"3"})}),
      new ItemStrings(Strings.ITEM_SUPERIOR_WEAPON_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +6 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_SUPERIOR_WEAPON_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"6"})}),
      new ItemStrings(Strings.ITEM_PERFECT_WEAPON_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +12 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_PERFECT_WEAPON_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"12"})}),
      new ItemStrings(Strings.ITEM_FINE_BOOTS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 45s\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +20 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_FINE_BOOTS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"45s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"20"})}),
      new ItemStrings(Strings.ITEM_SUPERIOR_BOOTS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +35 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_SUPERIOR_BOOTS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"35"})}),
      new ItemStrings(Strings.ITEM_PERFECT_BOOTS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +50 " + Strings.SKILL_EFFECT_USER,
                       Strings.ITEM_PERFECT_BOOTS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"50"})}),
      new ItemStrings(Strings.ITEM_MINOR_FOCUS_POTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 45s\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +30",
                       Strings.ITEM_MINOR_FOCUS_POTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"45s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"30"})}),
      new ItemStrings(Strings.ITEM_FOCUS_POTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +55",
                       Strings.ITEM_FOCUS_POTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"55"})}),
      new ItemStrings(Strings.ITEM_MAJOR_FOCUS_POTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 80s\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +80",
                       Strings.ITEM_MAJOR_FOCUS_POTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"80s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"80"})}),
      new ItemStrings(Strings.ITEM_TOWNGATE_NAME,
                       Strings.SKILL_EFFECT_CAST_TIME + ": 5s\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_BASE,
                       Strings.ITEM_TOWNGATE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"})}),
      new ItemStrings(Strings.ITEM_TELEPORT_ENGINE_NAME,
                       Strings.SKILL_EFFECT_CAST_TIME + ": 5s\n"
                                      + Strings.SKILL_EFFECT_TELEPORT_RANGE,
                       Strings.ITEM_TELEPORT_ENGINE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"})}),
      new ItemStrings(Strings.ITEM_SYMBOL_OF_CAUTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 30s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +2 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_SYMBOL_OF_CAUTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"30s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"2"})}),
      new ItemStrings(Strings.ITEM_MARK_OF_CAUTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +4 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_MARK_OF_CAUTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"4"})}),
      new ItemStrings(Strings.ITEM_EMBLEM_OF_CAUTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": +7 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_EMBLEM_OF_CAUTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                         new string[] {"7"})}),
      new ItemStrings(Strings.ITEM_SYMBOL_OF_LIFE_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": +10 " + Strings.SKILL_EFFECT_PER_SECOND + " "
                                      + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_SYMBOL_OF_LIFE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"10"})}),
      new ItemStrings(Strings.ITEM_MARK_OF_LIFE_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": +20 " + Strings.SKILL_EFFECT_PER_SECOND + " "
                                      + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_MARK_OF_LIFE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"20"})}),
      new ItemStrings(Strings.ITEM_EMBLEM_OF_LIFE_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_HP_CURRENT + ": +40 " + Strings.SKILL_EFFECT_PER_SECOND + " "
                                      + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_EMBLEM_OF_LIFE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"5s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                         new string[] {"40"})}),
      new ItemStrings(Strings.ITEM_SYMBOL_OF_WRATH_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 30s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +3 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_SYMBOL_OF_WRATH_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"30s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"3"})}),
      new ItemStrings(Strings.ITEM_MARK_OF_WRATH_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +6 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_MARK_OF_WRATH_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"6"})}),
      new ItemStrings(Strings.ITEM_EMBLEM_OF_WRATH_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_ATTACK + ": +12 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_EMBLEM_OF_WRATH_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                         new string[] {"12"})}),
      new ItemStrings(Strings.ITEM_SYMBOL_OF_SPEED_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 30s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +20 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_SYMBOL_OF_SPEED_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"30s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"20"})}),
      new ItemStrings(Strings.ITEM_MARK_OF_SPEED_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +35 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_MARK_OF_SPEED_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"35"})}),
      new ItemStrings(Strings.ITEM_EMBLEM_OF_SPEED_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": +50 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_EMBLEM_OF_SPEED_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                         new string[] {"50"})}),
      new ItemStrings(Strings.ITEM_SYMBOL_OF_FOCUS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 30s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +30 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_SYMBOL_OF_FOCUS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"30s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"30"})}),
      new ItemStrings(Strings.ITEM_MARK_OF_FOCUS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +55 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_MARK_OF_FOCUS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"55"})}),
      new ItemStrings(Strings.ITEM_EMBLEM_OF_FOCUS_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 60s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_SKILL_COOLDOWNS + ": +80 " + Strings.SKILL_EFFECT_ALL_ALLIES,
                       Strings.ITEM_EMBLEM_OF_FOCUS_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                         new string[] {"60s"}),
                         new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                         new string[] {"80"})}),
      new ItemStrings(Strings.ITEM_CORROSIVE_POTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 8s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_DAMAGE + ": 8 " + Strings.SKILL_EFFECT_PER_SECOND + "\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": -2",
                       Strings.ITEM_CORROSIVE_POTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"8s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                                                                      new string[] {"8"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                                                                      new string[] {"-2"})}),
      new ItemStrings(Strings.ITEM_ACID_POTION_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 8s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_DAMAGE + ": 16 " + Strings.SKILL_EFFECT_PER_SECOND + "\n"
                                      + Strings.SKILL_EFFECT_ARMOR + ": -4",
                       Strings.ITEM_ACID_POTION_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"8s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                                                                      new string[] {"16"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                                                                      new string[] {"-4"})}),
      new ItemStrings(Strings.ITEM_ORB_OF_TREMOR_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 6s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_ENTIRE_ARENA + "\n"
                                      + Strings.SKILL_EFFECT_TOTAL_DAMAGE + ": 30 \n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_AFFECTS_STRUCTURES,
                       Strings.ITEM_ORB_OF_TREMOR_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"6s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                                                                      new string[] {"30"})}),
      new ItemStrings(Strings.ITEM_ORB_OF_EARTHQUAKE_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 6s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_ENTIRE_ARENA + "\n"
                                      + Strings.SKILL_EFFECT_TOTAL_DAMAGE + ": 60 \n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_AFFECTS_STRUCTURES,
                       Strings.ITEM_ORB_OF_EARTHQUAKE_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"6s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                                                                      new string[] {"60"})}),
      new ItemStrings(Strings.ITEM_DWARVEN_BOMB_NAME,
                       Strings.SKILL_EFFECT_DAMAGE + ": 50\n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_PUSH_ENEMY,
                       Strings.ITEM_DWARVEN_BOMB_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                                                                      new string[] {"50"})}),
      new ItemStrings(Strings.ITEM_GIANT_BOMB_NAME,
                       Strings.SKILL_EFFECT_DAMAGE + ": 100\n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_PUSH_ENEMY,
                       Strings.ITEM_GIANT_BOMB_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                                                                      new string[] {"100"})}),
      new ItemStrings(Strings.ITEM_REPAIR_SPELL_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 10s \n"
                                      + Strings.SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED + ": 60",
                       Strings.ITEM_REPAIR_SPELL_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"10s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_REPAIR,
                                                                      new string[] {"60"})}),
      new ItemStrings(Strings.ITEM_GREATER_REPAIR_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 10s \n"
                                      + Strings.SKILL_EFFECT_ALLIED_BUILDINGS_REPAIRED + ": 120",
                       Strings.ITEM_GREATER_REPAIR_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"10s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_REPAIR,
                                                                      new string[] {"120"})}),
      new ItemStrings(Strings.ITEM_EVERFROST_WAND_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 3s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": " + Strings.SKILL_EFFECT_REDUCED_TO + " 0",
                       Strings.ITEM_EVERFROST_WAND_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"3s"})}),
      new ItemStrings(Strings.ITEM_PERMAFROST_WAND_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 5s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_MOVEMENT + ": " + Strings.SKILL_EFFECT_REDUCED_TO + " 0",
                       Strings.ITEM_PERMAFROST_WAND_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"5s"})}),
      new ItemStrings(Strings.ITEM_VACUUM_STAFF_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 10s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_DRAW_ENEMY + "\n"
                                      + Strings.SKILL_EFFECT_DAMAGE + ": 4 " + Strings.SKILL_EFFECT_PER_SECOND,
                       Strings.ITEM_VACUUM_STAFF_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"10s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                                                                      new string[] {"4"})}),
      new ItemStrings(Strings.ITEM_VOID_STAFF_NAME,
                       Strings.SKILL_EFFECT_DURATION + ": 10s\n"
                                      + Strings.SKILL_EFFECT_AREA + ": " + Strings.SKILL_EFFECT_CIRCLE + ", 6\n"
                                      + Strings.SKILL_EFFECT_SPECIAL + ": " + Strings.SKILL_EFFECT_DRAW_ENEMY + "\n"
                                      + Strings.SKILL_EFFECT_DAMAGE + ": 8 " + Strings.SKILL_EFFECT_PER_SECOND,
                       Strings.ITEM_VOID_STAFF_DESCRIPTION,
                       new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                                                                      new string[] {"10s"}),
                                                new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                                                                      new string[] {"8"})})
    }; // End of Item Description array
    // Equipment Strings
    EQUIPMENT_BLOOD_AMULET_NAME = "Amuleto de Sangue";
    // First equipment description. Equipment tables list four levels, e.g. HP 14, 40, 70, 112,
    // against five in the item tables.
    EQUIPMENT_BLOOD_AMULET_DESCRIPTION = "Vestir esse amuleto torna um herói mais resistente";
    // Equipment fields are separate from the item fields, even where the texts match.
    EQUIPMENT_LIFE_PENDANT_NAME = "Pendante da Vida";
    // Its table lists HP 5 to 25 and HP per second 1 to 8.
    EQUIPMENT_LIFE_PENDANT_DESCRIPTION = "Esse pendante faz com que o herói regenere constantemente";
    // Equipment name of the dagger.
    EQUIPMENT_SHADOW_DAGGER_NAME = "Adaga das Sombras";
    // Its table lists Attack 1 to 12 and Movement 7 to 55.
    EQUIPMENT_SHADOW_DAGGER_DESCRIPTION = "Essas armas perigosas ajudam um herói ambos a se aproximar e a derrotar suas vítimas";
    // Equipment name of the sword.
    EQUIPMENT_NEXUS_SWORD_NAME = "Espada do Nexus";
    // Worded differently from the item version ('armas' and 'vantagem').
    EQUIPMENT_NEXUS_SWORD_DESCRIPTION = "As armas mais afiadas do multiverso dão uma vantagem ao seu herói";
    // Movement 15, 40, 70, 105.
    EQUIPMENT_BOOTS_OF_SPEED_NAME = "Botas da Velocidade";
    // Worded differently from the item version.
    EQUIPMENT_BOOTS_OF_SPEED_DESCRIPTION = "O essencial de todo aventureiro, essas botas ajudam heróis a caminharem mais rápido";
    // Movement 10 to 82 and skill recharge 10 to 57.
    EQUIPMENT_SCROLL_OF_GEOMANCY_NAME = "Pergaminho de Geomancia";
    // Same text as the item description.
    EQUIPMENT_SCROLL_OF_GEOMANCY_DESCRIPTION = "Esses pergaminhos misteriosos ajudam um herói a se mover e usar habilidades mais rápido,e permitem que ele se teleporte à sua Fonte";
    // Four rows: recharge, HP, Movement, Attack, where later rows start at 0.
    EQUIPMENT_MANY_POINTED_CHARM_NAME = "Amuleto das Pontas";
    // Same text as the item version.
    EQUIPMENT_MANY_POINTED_CHARM_DESCRIPTION = "Inicialmente, esse amuleto ajuda no uso de habilidades, mas a cada melhoria um novo atributo se aprimora";
    // Portuguese name, unlike the item field 'Fire Staff'.
    EQUIPMENT_STAFF_OF_FIRE_NAME = "Cajado do Fogo";
    // Recharge 7 to 50 and Attack 2 to 12.
    EQUIPMENT_STAFF_OF_FIRE_DESCRIPTION = "Esses cajados permitem que o herói use habilidades mais frequentemente, e também são capazes de lançar bolas de fogo";
    // Armor 1 to 5, Movement 0 to 35.
    EQUIPMENT_SILVER_MAIL_NAME = "Malha Prateada";
    // Same text as the item.
    EQUIPMENT_SILVER_MAIL_DESCRIPTION = "Uma cota de malha tão leve que ela te faz andar mais rápido";
    // The only equipment entry with no item counterpart.
    EQUIPMENT_SPIKE_MAIL_NAME = "Armadura de Espinhos";
    // Armor 1 to 6 and Attack 1 to 10.
    EQUIPMENT_SPIKE_MAIL_DESCRIPTION = "Quando sua arma não é mais suficiente, você pode vestir isso e piorar o dia dos seus inimigos";
    // Armor 2 to 7, HP 0 to 30.
    EQUIPMENT_PLATE_MAIL_NAME = "Armadura de Placas";
    // Same text as the item.
    EQUIPMENT_PLATE_MAIL_DESCRIPTION = "A armadura mais grossa e resistente que o dinheiro não pode comprar";
    // Single-level entry: 10s at 3 HP per second.
    EQUIPMENT_MINOR_HEALING_NAME = "Cura Menor";
    // 30 HP equals 3 × 10s.
    EQUIPMENT_MINOR_HEALING_DESCRIPTION = "Cura 30 HP ao longo de 10 segundos";
    // 10s at 8 HP per second.
    EQUIPMENT_HEALING_NAME = "Cura";
    // 80 HP equals 8 × 10s.
    EQUIPMENT_HEALING_DESCRIPTION = "Cura 80 HP ao longo de 10 segundos";
    // A single 5s duration row.
    EQUIPMENT_TOWNGATE_NAME = "Portal da Cidade";
    // A short sentence with no time in it.
    EQUIPMENT_TOWNGATE_DESCRIPTION = "Envia seu herói para a base";
    // Also a single 5s row.
    EQUIPMENT_TELEPORT_ENGINE_NAME = "Teleporte";
    // A short sentence.
    EQUIPMENT_TELEPORT_ENGINE_DESCRIPTION = "Te envia a qualquer lugar no alcance";
    // 6s at 5 damage per second, with -2 armor.
    EQUIPMENT_CORROSIVE_POTION_NAME = "Poção Corrosiva";
    // 30 equals 5 × 6s.
    EQUIPMENT_CORROSIVE_POTION_DESCRIPTION = "Causa 30 de dano gradualmente e reduz a armadura de inimigos em 2";
    // 6s at 10 per second, with -4 armor.
    EQUIPMENT_ACID_POTION_NAME = "Poção Ácida";
    // 60 equals 10 × 6s.
    EQUIPMENT_ACID_POTION_DESCRIPTION = "Causa 60 de dano gradualmente e reduz a armadura de inimigos em 4";
    // A single damage row of 20.
    EQUIPMENT_DWARVEN_BOMB_NAME = "Bomba Anã";
    // 20 matches.
    EQUIPMENT_DWARVEN_BOMB_DESCRIPTION = "Causa 20 de dano e empurra inimigos para o canto da área";
    // Damage 60.
    EQUIPMENT_GIANT_BOMB_NAME = "Bomba Gigante";
    // 60 matches.
    EQUIPMENT_GIANT_BOMB_DESCRIPTION = "Causa 60 de dano e empurra inimigos para o canto da área";
    // 5s duration and 10 damage.
    EQUIPMENT_ORB_OF_TREMOR_NAME = "Orbe do Tremor";
    // Matches the 10 and 5 seconds in its row.
    EQUIPMENT_ORB_OF_TREMOR_DESCRIPTION = "Causa 10 de dano a todos inimigos, mesmo estruturas, ao longo de 5 segundos";
    // 5s duration and 30 damage.
    EQUIPMENT_ORB_OF_EARTHQUAKE_NAME = "Orbe do Terremoto";
    // Matches the 30 and 5 seconds in its row.
    EQUIPMENT_ORB_OF_EARTHQUAKE_DESCRIPTION = "Causa 30 de dano a todos inimigos, mesmo estruturas, ao longo de 5 segundos";
    // 21 EquipmentStrings, each holding a name, a description and stat rows. The first eleven have
    // four-level rows and the last ten have single values.
    EQUIPMENT_DESCRIPTION = new EquipmentStrings[] {
      new EquipmentStrings(Strings.EQUIPMENT_BLOOD_AMULET_NAME,
                            Strings.EQUIPMENT_BLOOD_AMULET_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                              new string[] {"14", "40", "70", "112"})}),
      new EquipmentStrings(Strings.EQUIPMENT_LIFE_PENDANT_NAME,
                            Strings.EQUIPMENT_LIFE_PENDANT_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                              new string[] {"5", "10", "20", "25"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                              new string[] {"1", "3", "5", "8"})}),
      new EquipmentStrings(Strings.ITEM_SHADOW_DAGGER_NAME,
                            Strings.EQUIPMENT_SHADOW_DAGGER_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                              new string[] {"1", "3", "7", "12"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                              new string[] {"7", "18", "34", "55"})}),
      new EquipmentStrings(Strings.EQUIPMENT_NEXUS_SWORD_NAME,
                            Strings.EQUIPMENT_NEXUS_SWORD_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                              new string[] {"3", "8", "14", "21"})}),
      new EquipmentStrings(Strings.EQUIPMENT_BOOTS_OF_SPEED_NAME,
                            Strings.EQUIPMENT_BOOTS_OF_SPEED_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                              new string[] {"15", "40", "70", "105"})}),
      new EquipmentStrings(Strings.EQUIPMENT_SCROLL_OF_GEOMANCY_NAME,
                            Strings.EQUIPMENT_SCROLL_OF_GEOMANCY_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                              new string[] {"10", "30", "55", "82"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                              new string[] {"10", "25", "40", "57"})}),
      new EquipmentStrings(Strings.EQUIPMENT_MANY_POINTED_CHARM_NAME,
                            Strings.EQUIPMENT_MANY_POINTED_CHARM_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                              new string[] {"13", "30", "50", "66"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                              new string[] {"0", "15", "20", "35"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                              new string[] {"0", "0", "15", "20"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                              new string[] {"0", "0", "0", "2"})}),
      new EquipmentStrings(Strings.EQUIPMENT_STAFF_OF_FIRE_NAME,
                            Strings.EQUIPMENT_STAFF_OF_FIRE_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_SKILL_COOLDOWNS,
                              new string[] {"7", "18", "35", "50"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                              new string[] {"2", "5", "8", "12"})}),
      new EquipmentStrings(Strings.EQUIPMENT_SILVER_MAIL_NAME,
                            Strings.EQUIPMENT_SILVER_MAIL_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                              new string[] {"1", "2", "3", "5"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_MOVEMENT,
                              new string[] {"0", "12", "31", "35"})}),
      new EquipmentStrings(Strings.EQUIPMENT_SPIKE_MAIL_NAME,
                            Strings.EQUIPMENT_SPIKE_MAIL_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                              new string[] {"1", "2", "4", "6"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_ATTACK,
                              new string[] {"1", "4", "6", "10"})}),
      new EquipmentStrings(Strings.EQUIPMENT_PLATE_MAIL_NAME,
                            Strings.EQUIPMENT_PLATE_MAIL_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                              new string[] {"2", "3", "5", "7"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_HP,
                              new string[] {"0", "10", "20", "30"})}),
      new EquipmentStrings(Strings.EQUIPMENT_MINOR_HEALING_NAME,
                            Strings.EQUIPMENT_MINOR_HEALING_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"10s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                              new string[] {"3"})}),
      new EquipmentStrings(Strings.EQUIPMENT_HEALING_NAME,
                            Strings.EQUIPMENT_HEALING_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"10s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_HPS,
                              new string[] {"8"})}),
      new EquipmentStrings(Strings.EQUIPMENT_TOWNGATE_NAME,
                            Strings.EQUIPMENT_TOWNGATE_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"5s"})}),
      new EquipmentStrings(Strings.EQUIPMENT_TELEPORT_ENGINE_NAME,
                            Strings.EQUIPMENT_TELEPORT_ENGINE_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"5s"})}),
      new EquipmentStrings(Strings.EQUIPMENT_CORROSIVE_POTION_NAME,
                            Strings.EQUIPMENT_CORROSIVE_POTION_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"6s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                              new string[] {"5"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                              new string[] {"-2"})}),
      new EquipmentStrings(Strings.EQUIPMENT_ACID_POTION_NAME,
                            Strings.EQUIPMENT_ACID_POTION_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"6s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGES,
                              new string[] {"10"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_ARMOR,
                              new string[] {"-4"})}),
      new EquipmentStrings(Strings.EQUIPMENT_DWARVEN_BOMB_NAME,
                            Strings.EQUIPMENT_DWARVEN_BOMB_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                              new string[] {"20"})}),
      new EquipmentStrings(Strings.EQUIPMENT_GIANT_BOMB_NAME,
                            Strings.EQUIPMENT_GIANT_BOMB_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                              new string[] {"60"})}),
      new EquipmentStrings(Strings.EQUIPMENT_ORB_OF_TREMOR_NAME,
                            Strings.EQUIPMENT_ORB_OF_TREMOR_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"5s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                              new string[] {"10"})}),
      new EquipmentStrings(Strings.EQUIPMENT_ORB_OF_EARTHQUAKE_NAME,
                            Strings.EQUIPMENT_ORB_OF_EARTHQUAKE_DESCRIPTION,
                            new SkillStatsStrings[] {new SkillStatsStrings(Strings.SKILL_EFFECT_DURATION,
                              new string[] {"5s"}),
                              new SkillStatsStrings(Strings.SKILL_EFFECT_DAMAGE,
                              new string[] {"30"})})
    }; // End of Equipment Description array
    // Ingame UI
    ERROR = "Algo deu errado.";
    // Trailing space so a number follows: 'Nível 12'.
    MENU_LEVEL = "Nível ";
    // Short level-up label.
    MENU_LEVELUP = "+ Nv.";
    // MENU_SELECT_CHARACTER, MENU_SELECT_ITEM and MENU_SELECT_MAP hold the same word but are
    // separate fields.
    MENU_SELECT_CHARACTER = "selecionar";
    // Same word as the label above.
    MENU_SELECT_ITEM = "selecionar";
    // A shorter action word for items.
    MENU_SELECT_ITEM_SHORT = "equipar";
    // Same 'selecionar' again, for maps.
    MENU_SELECT_MAP = "selecionar";
    // Lower-case 'comprar'.
    MENU_UNLOCK = "comprar";
    // Lower-case state label.
    MENU_LOCKED = "bloqueado";
    // Lower-case state label.
    MENU_COMING_SOON = "em breve";
    // Uses the imperative 'compre' rather than 'comprar'.
    MENU_BUY = "compre";
    // Lower-case action label.
    MENU_UPGRADE = "melhorar";
    // Lower-case state label.
    MENU_SELECTED = "selecionado";
    // Lower-case action label.
    MENU_BUY_NOW = "comprar agora";
    // Heading for the secondary objectives.
    MENU_SUBMISSIONS = "Objetivos secundários";
    // Two literals joined with +. The first ends in \n, so the restart note lands on its own line.
    MENU_CHANGE_LANGUAGE = "Selecione um idioma e aperte OK para mudar.\n"
                                     + "(O jogo será reinicializado para efetuar a troca de idioma)";
    // The \n puts the bonus line under the unlock line.
    MENU_UNLOCK_ALL_HEROES = "Libere todos os herois\n+ cristais bônus!";
    // Same layout as the line above, for one hero.
    MENU_UNLOCK_HERO_PILLBUG = "Libere o Pill Bug\n+ cristais bônus";
    // Upper-case label.
    MENU_MORE_GAMES = "MAIS JOGOS";
    // Main menu label.
    MENU_CAMPAIGN = "Campanha";
    // Matches the quick-match wording used in the map hints.
    MENU_QUICKMATCH = "Jogo Rápido";
    // Menu label.
    MENU_OPTIONS = "Opções";
    // Menu label kept as 'Website'.
    MENU_WEBSITE = "Website";
    // Menu label.
    MENU_QUIT = "Sair";
    // Menu label.
    MENU_ABOUT = "Sobre";
    // Menu label.
    MENU_BACK = "Voltar";
    // Menu label.
    MENU_LANGUAGE = "Idioma";
    // Option label.
    MENU_SOUND = "Som";
    // Option label.
    MENU_MUSIC = "Música";
    // Option label.
    MENU_NOTIFICATION = "Notificação";
    // Heading for the 'about' screen.
    MENU_ABOUT_THIS_GAME = "Sobre o Jogo";
    // Button label.
    MENU_PLAY_NOW = "Jogar";
    // Holds the same word as PM_PLAY_AGAIN.
    MENU_NEXT_AUTO = "Continuar";
    // Upper-case badge.
    MENU_FEATURED = "DESTAQUE";
    // The \n splits the badge across two lines.
    MENU_NO_ADS = "SEM\nANÚNCIO";
    // The # and @ characters are kept exactly as typed. The \n puts them on the second line.
    MENU_GET_MORE = "Mais\n# @";
    // Like MENU_GET_MORE but without the trailing ' @'.
    MENU_GET_MORE_PREMIUM = "Mais\n#";
    // Same 'Continuar' as the other resume labels.
    MENU_RESUME = "Continuar";
    // Menu label.
    MENU_MENU = "Menu";
    // The second write of this field, with the same text as the first; this value is the one in
    // place when the method returns.
    MENU_FREE_CRYSTALS = "Cristais Grátis";
    // Menu label.
    MENU_MULTIPLAYER = "Multijogador";
    // Subscription option label.
    MENU_MULTIPLAYER_ONE_MONTH = "Assinatura por um mês";
    // Single-match option label.
    MENU_MULTIPLAYER_SINGLE_MATCH = "Uma partida";
    // A statement with no retry hint.
    MENU_MULTIPLAYER_LOST_CONNECTION = "Conexão com servidor perdida.";
    // Lower-case, abbreviated label.
    MENU_MORE_INFO = "mais info.";
    // The same abbreviation used inside MENU_LEVELUP.
    HUD_LV = "Nv.";
    //Stages
    STAGES_SUBMISSION_SOURCENODAMAGE = "Fonte Intacta";
    // Short objective titles, matching the text after '- ' in the LOADING_SUBMISSION fields.
    STAGES_SUBMISSION_INVENCIBILITY = "Invencibilidade";
    // Short title.
    STAGES_SUBMISSION_DOMINANCE = "Dominação";
    // Short title.
    STAGES_SUBMISSION_KEEPTOWERS = "Não Perca Torres";
    // Short title.
    STAGES_SUBMISSION_ONETOWERNODAMAGE = "Uma Torre Intacta";
    // Short title.
    STAGES_SUBMISSION_ALLTOWERSNODAMAGE = "Torres Intactas";
    // Ends with ': '. With a count and KILLHERO2 after it, '3' gives 'Derrote o Chefe: 3 vezes'.
    STAGES_SUBMISSION_KILLHERO1 = "Derrote o Chefe: ";
    // Leading space, same as the loading version.
    STAGES_SUBMISSION_KILLHERO2 = " vezes";
    // Ends with ': ' so a value follows: 'Massacre: 5'.
    STAGES_SUBMISSION_KILLINGSPREE = "Massacre: ";
    //PauseMenu;
    PAUSE_YOUR_MISSION = "sua missão";
    // Lower-case tab label.
    PAUSE_HINT = "dica";
    // Lower-case tab label.
    PAUSE_STATS = "dados";
    // The pause hint for the tutorial.
    PAUSE_TUTORIAL_HINT = "Aprenda como jogar o jogo com o Tutorial.";
    // Lower-case tab label.
    PAUSE_CHARACTERS = "personagens";
    // The \n stacks the two words.
    PAUSE_CURRENT_LEVEL = "Nível\nAtual";
    // The \n stacks the two words.
    PAUSE_NEXT_LEVEL = "Próximo\nNível";
    // Upper-case prompt.
    PAUSE_USE_SKILL_POINT = "USE PONTO DE HABILIDADE";
    // Post match
    POSTMATCH_REWARDS = "Essas são suas recompensas:";
    // Ends with a colon, ready for an amount.
    POSTMATCH_ALL_QUESTS = "Bônus por todos objetivos:";
    // Row label.
    POSTMATCH_EXPERIENCE_EARNED = "Experiência ganha";
    // Row label.
    POSTMATCH_MINION_KILLS = "Minions Mortos";
    // Row label.
    POSTMATCH_HERO_KILLS = "Herois Mortos";
    // Row label.
    POSTMATCH_DEATHS = "Mortes";
    // Holds the same word as POSTMATCH_MOST_STRUCTURES_DESTROYED.
    POSTMATCH_STRUCTURES_DESTROYED = "Estruturas";
    // Row label.
    POSTMATCH_XP_EARNED = "XP Adquirida";
    // Row label.
    POSTMATCH_PLAYED_MATCH = "Jogar Partida";
    // Row label.
    POSTMATCH_VICTORYBONUS = "Bonus de Vitória";
    // Row label.
    POSTMATCH_MOST_HERO_KILLS = "Matar mais Heróis";
    // Same word as the structures row.
    POSTMATCH_MOST_STRUCTURES_DESTROYED = "Estruturas";
    // Row label.
    POSTMATCH_FEWER_DEATHS = "Menos Mortes";
    // Upper-case total label.
    POSTMATCH_TOTAL = "TOTAL";
    // Row label.
    POSTMATCH_MATCH_DURATION = "Duração de Partida";
    //Achievements
    ETCETERA_ASK_REVIEW_TITLE = "Gostando de LH?\nPor favor avalie o jogo!";
    // Android title; the shared title above uses the abbreviation and a \n.
    ETCETERA_ASK_REVIEW_TITLE_ANDROID = "Gostando de Legendary Heroes?";
    // Android message. Its non-Android counterpart was set to string.Empty at the top of this
    // method.
    ETECETERA_ASK_REVIEW_MESSAGE_ANDROID = "Por favor avalie o jogo para que possamos continuar adicionando novos heróis e funcionalidades para você!\nObrigado pelo seu suporte!";
    // Trailing space so a title follows: 'Proeza: Aprendiz'.
    ACHIEVEMENT = "Proeza: ";
    // Kept in German, as written.
    ACHIEVEMENT_BLITZKRIEG = "Blitzkrieg";
    // Achievement title.
    ACHIEVEMENT_TUTORIAL = "Aprendiz";
    // BOSSMAP_1 to _8 carry 'Vitória:' plus the boss map title.
    ACHIEVEMENT_BOSSMAP_1 = "Vitória: Corrida";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_2 = "Vitória: Devastação";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_3 = "Vitória: Revolução";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_4 = "Vitória: A Caçadora";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_5 = "Vitória: Penumbra";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_6 = "Vitória: Sem Defesa";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_7 = "Vitória: O Imperador";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_8 = "Vitória: A Condessa";
    // The _ALL_ series uses 'Mestre:' with the same titles.
    ACHIEVEMENT_BOSSMAP_ALL_1 = "Mestre: Corrida";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_2 = "Mestre: Devastação";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_3 = "Mestre: Revolução";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_4 = "Mestre: A Caçadora";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_5 = "Mestre: Penumbra";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_6 = "Mestre: Sem Defesa";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_7 = "Mestre: O Imperador";
    // Achievement title.
    ACHIEVEMENT_BOSSMAP_ALL_8 = "Mestre: A Condessa";
    // First of four minion titles, ranked by Roman military grade.
    ACHIEVEMENT_MINIONS_1 = "Legionário";
    // Achievement title.
    ACHIEVEMENT_MINIONS_2 = "Centurião";
    // Achievement title.
    ACHIEVEMENT_MINIONS_3 = "Legado";
    // Achievement title.
    ACHIEVEMENT_MINIONS_4 = "General";
    // First of four hero-kill titles.
    ACHIEVEMENT_HEROES_1 = "Primeiro de Muitos";
    // Achievement title.
    ACHIEVEMENT_HEROES_2 = "Perfeição";
    // Achievement title.
    ACHIEVEMENT_HEROES_3 = "Morte, O Multiverso e Tudo";
    // Achievement title.
    ACHIEVEMENT_HEROES_4 = "Os 300";
    // First of four tower titles.
    ACHIEVEMENT_TOWERS_1 = "Ludita";
    // Achievement title.
    ACHIEVEMENT_TOWERS_2 = "Demolidor";
    // Achievement title.
    ACHIEVEMENT_TOWERS_3 = "Arruinador";
    // Achievement title.
    ACHIEVEMENT_TOWERS_4 = "Destruidor";
    // First of two gold titles.
    ACHIEVEMENT_GOLD_1 = "Rico";
    // Achievement title.
    ACHIEVEMENT_GOLD_2 = "Milionário";
    // Achievement title.
    ACHIEVEMENT_INVINCIBILITY = "Intocável";
    // Achievement title.
    ACHIEVEMENT_DOMINANCE = "A Arte da Guerra";
    // Unlock titles, one per hero.
    ACHIEVEMENT_UNLOCK_SUNBIRD = "A Chama Original";
    // Achievement title.
    ACHIEVEMENT_UNLOCK_REDSTORM = "A Rainha Bárbara";
    // Achievement title.
    ACHIEVEMENT_UNLOCK_PILLBUG = "O Mestre Engenheiro";
    // Achievement title.
    ACHIEVEMENT_UNLOCK_GHOSTEMPEROR = "O Grande Líder";
    // Achievement title.
    ACHIEVEMENT_UNLOCK_SHADECOUNTESS = "A Condessa Corrupta";

    // Email subject line.
    MAIL_SUBJECT = "Jogue Legendary Heroes no seu telefone!";
    // Holds the same text as FACEBOOK_MESSAGE, in a separate field.
    MAIL_MESSAGE = "Estou gostando muito do Legendary Heroes! Confira o jogo, é grátis!\n\nDisponível para iOS e Android: http://www.legendaryheroes.example";
    // Shown text for a device without an email account.
    MAIL_NOT_REGISTERED = "Você não possui uma conta de email configurada.";

    // Same text as MAIL_MESSAGE.
    FACEBOOK_MESSAGE = "Estou gostando muito do Legendary Heroes! Confira o jogo, é grátis!\n\nDisponível para iOS e Android: http://www.legendaryheroes.example";
    // A login prompt that lists what the login enables.
    GAMECENTER_ASK_LOGIN = "Faça o login no aplicativo do Game Center para poder ver as Proezas e Placares ou jogar o modo multijogador";
    
    // Popup
    POPUP_FREE_CRYSTAL = "Grátis @";
    // Popup button label.
    POPUP_OK = "Ok";
    // Popup button label.
    POPUP_CANCEL = "Cancelar";
    // Popup button label.
    POPUP_BUY = "Comprar";
    
    // InGame
    INGAME_STORE = "loja";
    
    // Multiplayer
    MULTIPLAYER_INVITE = "Convidar";
    // Team label.
    MULTIPLAYER_BLUE_TEAM = "Time Azul";
    // Team label.
    MULTIPLAYER_RED_TEAM = "Time Vermelho";
    // List heading.
    MULTIPLAYER_PLAYER_LIST = "Jogadores";
    // List heading.
    MULTIPLAYER_HEROES_LIST = "Heróis";
    // List heading.
    MULTIPLAYER_SKIN_LIST = "Aparências";
    // Status label.
    MULTIPLAYER_READY = "Pronto";
    // Same 'selecionar' as the menu labels.
    MULTIPLAYER_SELECT_SKIN = "selecionar";
    
    // Hint text; the same sentence ends MULTIPLAYER_HERO_NOT_AVAILABLE.
    MULTIPLAYER_HOLD_FOR_INFO = "Segure o ícone para mais informações.";
    // Label for the next level.
    MULTIPLAYER_NEXT_LEVEL = "Proximo nível";
    // Button label.
    MULTIPLAYER_WATCH_VIDEO = "Assistir Vídeo";

    // Ends with ': ' so a queue time follows on the second line.
    MULTIPLAYER_SEARCH_MATCH = "Procurando uma partida.\nTempo na fila: ";
    // Ends with 'O ' so a word can follow on the second line.
    MULTIPLAYER_TAP_CHOOSE = "TOQUE PARA ESCOLHER\nO ";
    // Placeholder name text while waiting.
    MULTIPLAYER_PLAYERNAME_WAITING = "Aguardando...";
    
    // Uses three periods.
    MULTIPLAYER_MSG_CONNECTING = "Conectando...";
    // The \n separates the failure from the advice.
    MULTIPLAYER_MSG_CANT_CONNECT = "Falha ao conectar com o servidor.\nPor favor, verifique sua conexão.";
    
    // Button label.
    MULTIPLAYER_POST_MATCH_NEXT = "Próximo";
    // Label for the time remaining.
    MULTIPLAYER_TIME_REMAINING = "Tempo Restante";
    // Status text.
    MULTIPLAYER_GAME_STARTING = "Inicializando Jogo";
    
    // Ends with ': ' so a date can follow.
    MULTIPLAYER_SUBSCRIPTION_AVAILABLE = "Assinatura válida até: ";
    // Ends with ': ' so a count can follow.
    MULTIPLAYER_FREE_MATCHES_AVAILABLE = "Partidas gratuitas disponíveis: ";
    // The \n splits the status from the hold hint.
    MULTIPLAYER_HERO_NOT_AVAILABLE = "Herói indisponível.\nSegure o ícone para mais informações.";
    
    // The \n stacks the two parts.
    MULTIPLAYER_PAUSED = "esperando por\nmais jogadores";
    
    // Yes/no question.
    MULTIPLAYER_ASK_FOR_UNIQUE_LOGIN = "Você não está conectado no aplicativo do gamecenter.\nGostaria de usar um nome generico?";
    // Upper-case label.
    MULTIPLAYER_MAX = "MAX";
    
    // Status text with three periods.
    MULTIPLAYER_WAITING_FOR_OTHER_PLAYERS = "Aguardando demais jogadores...";
    
    // Yes/no question after a \n.
    MULTIPLAYER_SKIN_HERO_NOT_AVAIBLE = "Você não possui o herói para essa aparência.\nGostaria de comprar o herói?";
    
    // Hint text.
    MULTIPLAYER_ALTAR_TIP = "Volte ao seu Altar para comprar itens";
    
    // Field label.
    MULTIPLAYER_NICKNAME = "Apelido";
    // The 10-character limit is text only.
    MULTIPLAYER_NICKNAME_INFO = "Máximo de 10 caracteres.";
    // Repeats the limit of 10.
    MULTIPLAYER_NICKNAME_INVALID = "Seu apelido foi reduzido ao limite de 10 caracteres, clique nele para editá-lo.";
    // Button label.
    MULTIPLAYER_CONNECT = "Conectar";
    
    // Double \n blocks, with the address in brackets on the last line.
    MULTIPLAYER_BETA_MESSAGE = "Versão Beta\n\nMande-nos sua opinião na sessão Beta do Fórum:\n[http://legendaryheroes.example/forum/]";
    
    //Android date/time warn
    ANDROID_DATE_TIME_WARN_TITLE = "Aviso";
    // The two setting names are in single quotes. The question after the double \n is a yes/no
    // question.
    ANDROID_DATE_TIME_WARN_MESSAGE = "As opções 'Data e hora automáticas' e 'Fuso horário automático', quando ativas, podem causar perda de performance e travamentos em alguns aplicativos.\n\nGostaria de alterar essas configurações agora?";
    // Upper-case yes.
    ANDROID_DATE_TIME_WARN_YES = "SIM";
    // Upper-case no.
    ANDROID_DATE_TIME_WARN_NO = "NÃO";
  }
}
