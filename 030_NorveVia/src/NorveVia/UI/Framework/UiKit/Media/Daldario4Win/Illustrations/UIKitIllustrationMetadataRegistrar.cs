/*
 * Fills the shared illustration metadata store with a fixed table of 426 entries: each passes an
 * illustration key, an isSvg flag, a height and a width to
 * UIKitIllustrationMetadataStorage.Register. RegisterMetadata is marked as a module initializer,
 * so the runtime calls it once when this module is initialized, before other code in the module
 * runs. Because it is also internal, code in the assembly can call it again. A static int, changed
 * through Interlocked.CompareExchange, lets only the first call perform the registrations; every
 * later call returns without touching the store. Nothing is read back or returned, so the store's
 * contents are the only result.
 */
using System.Threading;
using NorveVia.UI.Framework.UiKit.Illustrations;

namespace NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations
{
	/// <summary>
	/// Static and internal, so it has no instances and is visible only inside this assembly. Its
	/// single field and single method work as a pair: the method does the registrations, and the
	/// field records whether any call has already started them.
	/// </summary>
	internal static class UIKitIllustrationMetadataRegistrar
	{
		/// <summary>
		/// Registration guard shared by every caller: 0 means no call has started the table yet, 1
		/// means one has. It is an int rather than a bool because Interlocked.CompareExchange has
		/// int overloads but no bool one. It starts at the default 0, is written only by the atomic
		/// exchange below and is never reset here, so once it holds 1 the table is not registered
		/// again while this class stays loaded.
		/// </summary>
		private static int _isRegistered;

		/// <summary>
		/// ModuleInitializer makes the runtime run this method once, before code in this module
		/// first touches a type or static member, so code here that reads the storage finds the
		/// table already filled without any explicit setup call. The attribute requires a static,
		/// parameterless, void, non-generic method that is internal or public, inside a non-generic
		/// type. Making the method private, adding a parameter or moving it into a generic class
		/// turns the attribute into a build error rather than a silent skip.
		/// </summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RegisterMetadata()
		{
			// CompareExchange stores 1 only if the field still holds 0, and returns the value it
			// found, all as one atomic step. Trace: the first call finds 0, stores 1, gets 0 back
			// and enters the block. Any later call, including one racing on another thread, finds
			// 1, gets 1 back and skips it. The flag flips before the first Register line runs, so
			// a racing second caller returns immediately instead of waiting for the first to
			// finish. If a Register call throws, the flag stays 1 and no later call retries the
			// remaining entries.
			if (Interlocked.CompareExchange(ref _isRegistered, 1, 0) is 0)
			{
				// Every line below has one shape: a key first, then isSvg, height and width as
				// named arguments. Because the arguments are named, the compiler binds each value
				// to its parameter by name, whatever order the signature declares. Height is
				// written before width throughout. For a square 64-by-64 icon a mix-up would not
				// show, but on a 300-wide, 150-tall picture it would turn a 2:1 landscape box into
				// a 1:2 portrait one. All numbers are double literals.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AdwareProtection.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiBanner.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiFingerprint.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The three HowItWorks steps share a 120-by-120 square, and no other entry in the
				// table uses that size. A further step added here would need these same numbers to
				// stay consistent with its siblings.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiTheft.HowItWorks1, isSvg: false, height: 120.0, width: 120.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiTheft.HowItWorks2, isSvg: false, height: 120.0, width: 120.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiTheft.HowItWorks3, isSvg: false, height: 120.0, width: 120.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_AntiTheft.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// Every member here whose name begins with Icon64, including suffixed ones such as
				// Icon64Activity, Icon64Hips or Icon64Disabled, is registered at 64 by 64. Every
				// Icon48 member is registered at 48 by 48. Nothing in this code checks a name
				// against its numbers, so a new icon entry has to keep that pairing by hand.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ApplicationControl.Icon64Activity, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ApplicationControl.Icon64Hips, isSvg: false, height: 64.0, width: 64.0);
				// Backup.Error and Backup.Missing use the 300-wide, 150-tall box, a 2:1 ratio that
				// many state and empty-list pictures below share. The height argument, 150.0,
				// comes first on every such line, so reading the numbers left to right gives
				// height by width, not width by height.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Backup.Error, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Backup.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Backup.Missing, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BatterySaving.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// AlertPromo sizes differ by group, so the member name alone does not fix the
				// size. BigFiles, DuplicateFiles, PrivacyCleaner and SpeedUpPerformance use 352 by
				// 100. DoNotTrack, PatchManagement and WebcamProtection use 350 by 150, SafeMoney
				// uses 300 by 150, and GamingMode uses 112 by 128. At 352 by 100 the ratio is 3.52
				// to 1, the widest in the table.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.AlertPromo, isSvg: false, height: 100.0, width: 352.0);
				// The plain Banner members of BigFiles, DuplicateFiles, SpeedUpLaunch and
				// SpeedUpPerformance all use 300 by 150. IntegrationBanner, InformationBanner and
				// ScanBanner members use other sizes, noted at their own entries, so a new banner
				// needs its own numbers checked rather than copied by name.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.Banner, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The five Objects states for BigFiles, and the matching five for DuplicateFiles
				// below, are all registered at 300 by 150. Swapping one state for another within a
				// group therefore changes no registered size. A new state added to either series
				// keeps that property only if it repeats these numbers.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.ObjectsAllDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.ObjectsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.ObjectsNotDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.ObjectsNotFound, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BigFiles.ObjectsSomeDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_BrowserPlugin.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The check, error and leak pictures for CompromisedBankCard, and the check and
				// error pictures for CompromisedEmail and CompromisedPhoneNumber, all use 300 by
				// 150. The icons in the same groups use 64 by 64, or 48 by 48 for the two Icon48
				// members of CompromisedEmail.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedBankCard.CardCheck, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedBankCard.CardCheckError, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedBankCard.CardLeaksFound, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedBankCard.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The Disabled variant is a separate key with its own call, repeating the 64-by-64
				// size of its enabled counterpart. Nothing in this method derives one entry from
				// another, so removing either line leaves the other untouched.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedBankCard.Icon64Disabled, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.AccountCheck, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.AccountCheckError, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.EmptyHistory, isSvg: false, height: 150.0, width: 300.0);
				// CompromisedEmail is the first group here that mixes icon sizes. Icon48 and
				// Icon48ManualCheck are registered at 48 by 48 beside an Icon64 at 64 by 64, so
				// within one group the numeric suffix, not the group, decides the size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.Icon48, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.Icon48ManualCheck, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedEmail.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedPhoneNumber.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedPhoneNumber.Icon64Disabled, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedPhoneNumber.PhoneCheck, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_CompromisedPhoneNumber.PhoneCheckError, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DoNotDisturb.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// DoNotTrack.AlertPromo is 350 by 150, about 2.33 to 1, noticeably narrower in
				// ratio than the 352-by-100 promos in BigFiles and DuplicateFiles.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DoNotTrack.AlertPromo, isSvg: false, height: 150.0, width: 350.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DoNotTrack.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.AlertPromo, isSvg: false, height: 100.0, width: 352.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.Banner, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// Icon64Chat members, here and in FileAntivirus, GamingMode, PrivacyCleaner,
				// SpeedUpPerformance, SpywareProtection, Update, WebAntivirus and
				// WindowsTroubleshooting, are all 64-by-64 squares like the plain Icon64 entries.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.ObjectsAllDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.ObjectsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.ObjectsNotDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.ObjectsNotFound, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_DuplicateFiles.ObjectsSomeDeleted, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Encryption.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_FileAntivirus.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_FileShredder.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Firewall.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The Flags block runs from here through ZW: 218 consecutive entries, each 28 wide
				// by 20 tall. That is a 7:5 ratio (28 / 20 = 1.4) and the smallest area in the
				// table: 560, against 1024 for the 32-by-32 License icons. None of them sets
				// isSvg. A new Flags entry should use the same three values and go in its
				// alphabetical slot.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AF, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AX, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.AZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BB, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BF, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BJ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.BZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CA, isSvg: false, height: 20.0, width: 28.0);
				// Members are ordered case-insensitively by name, so CA comes before CAF and CAS,
				// and both come before CD. The three-letter members take exactly the same 28-by-20
				// size as the two-letter ones.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CAF, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CAS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CEU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CF, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CN, isSvg: false, height: 20.0, width: 28.0);
				// CNA sits between CN and CO, and COC between CO and CR, by the same
				// case-insensitive ordering. The ordering has no effect on the result; it only
				// makes a missing or repeated member easy to spot when scanning the block.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CNA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.COC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CSA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CV, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.CZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DJ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.DZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.EC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.EE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.EG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ER, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ES, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ET, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.EU, isSvg: false, height: 20.0, width: 28.0);
				// Fastest sorts between EU and FI, because case-insensitively "Fa" comes before
				// "FI". Despite its longer name it is registered with the same isSvg false, 20
				// tall and 28 wide as its neighbors.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.Fastest, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.FI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.FJ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.FK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.FM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.FR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GB, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GQ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.GY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.HK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.HN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.HR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.HT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.HU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ID, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IQ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.IT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.JE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.JM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.JO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.JP, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KP, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.KZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LB, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LV, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.LY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ME, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MG, isSvg: false, height: 20.0, width: 28.0);
				// Each Flags member appears exactly once in this block. What the storage does if
				// the same key is registered twice depends on
				// UIKitIllustrationMetadataStorage.Register, so this table relies only on single
				// registrations.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ML, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MV, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MX, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.MZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NP, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.NZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.OM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PF, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.PY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.QA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.RO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.RS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.RU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.RW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SB, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SI, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ST, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SV, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.SZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TD, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TH, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TJ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TL, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TM, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TO, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TR, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TT, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.TZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.UA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.UG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.US, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.UY, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.UZ, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.VC, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.VE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.VG, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.VN, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.VU, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.WS, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.WW, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.XK, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.YE, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ZA, isSvg: false, height: 20.0, width: 28.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ZM, isSvg: false, height: 20.0, width: 28.0);
				// ZW is the last of the 218 Flags entries. From the next line the table returns to
				// feature groups, where sizes vary from entry to entry and have to be read line by
				// line.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Flags.ZW, isSvg: false, height: 20.0, width: 28.0);
				// GamingMode.AlertPromo is 112 wide and 128 tall. It is the only AlertPromo taller
				// than it is wide, a 7:8 portrait ratio, unlike the landscape promos in other
				// groups.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_GamingMode.AlertPromo, isSvg: false, height: 128.0, width: 112.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_GamingMode.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_GamingMode.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				// The four HardDriveHealthMonitor Backup pictures use 400 by 220, as do
				// SafeMoney.SlideBrowser and SafeMoney.SlideIntro. That is a 20:11 ratio (about
				// 1.82), and at 88000 it is the largest area registered anywhere in this table.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.BackupError, isSvg: false, height: 220.0, width: 400.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.BackupPartial, isSvg: false, height: 220.0, width: 400.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.BackupSuccess, isSvg: false, height: 220.0, width: 400.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.BackupWizard, isSvg: false, height: 220.0, width: 400.0);
				// HistoryAlert is the first entry with isSvg set to true, and its 160-by-160 size
				// is used by no other entry. Only ten entries in the whole table set isSvg to
				// true: this one and the nine ProtectionScore entries. Those ten still carry
				// explicit height and width like every other line.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.HistoryAlert, isSvg: true, height: 160.0, width: 160.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HardDriveHealthMonitor.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HomeDeviceProtection.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// ProtectionDisabled shares its 180-by-180 square with OnBoarding.Completed and
				// OnBoarding.Welcome. These three are the only 180-by-180 entries.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_HomeDeviceProtection.ProtectionDisabled, isSvg: false, height: 180.0, width: 180.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_IdentityShield.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// InformationBanner is 209 by 140, a ratio of about 1.49, and no other entry uses
				// that size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_IdentityShield.InformationBanner, isSvg: false, height: 140.0, width: 209.0);
				// Incomplete is 295 wide, while its sibling Reboot on the next line is 300 wide,
				// both 150 tall. Sizes within one group can differ by a few units, so when adding
				// an entry, copy the numbers from the exact picture it matches, not from a
				// neighbor.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_IncompatibleSoftware.Incomplete, isSvg: false, height: 150.0, width: 295.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_IncompatibleSoftware.Reboot, isSvg: false, height: 150.0, width: 300.0);
				// IPM follows IncompatibleSoftware because the ordering ignores case: "In" sorts
				// before "IP". An ordinal comparison would have put IPM first.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_IPM.SomethingWentWrong, isSvg: false, height: 150.0, width: 300.0);
				// The ten Account, Share and Shield members of License are the only 32-by-32
				// entries in the table. The three State members below are 80 by 80 instead, so
				// License mixes two sizes.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.AccountActive, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.AccountDisabled, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShareHigh, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.SharePositive, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShareWarning, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShieldHigh, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShieldPause, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShieldPositive, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShieldWaiting, isSvg: false, height: 32.0, width: 32.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.ShieldWarning, isSvg: false, height: 32.0, width: 32.0);
				// StateError, StateOK and StateUnknown share 80 by 80. Support.Contacts further
				// down is the only other entry at that size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.StateError, isSvg: false, height: 80.0, width: 80.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.StateOK, isSvg: false, height: 80.0, width: 80.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_License.StateUnknown, isSvg: false, height: 80.0, width: 80.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Marketplace.NoOffers, isSvg: false, height: 150.0, width: 300.0);
				// PromoDialog is 336 by 170, a ratio of about 1.98. That is close to, but not
				// exactly, the 2:1 of the 300-by-150 NoOffers line just above.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Marketplace.PromoDialog, isSvg: false, height: 170.0, width: 336.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NetworkMonitor.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NotificationCenter.NoAdvices, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_NotificationCenter.NoNews, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_OnBoarding.Completed, isSvg: false, height: 180.0, width: 180.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_OnBoarding.Icon48AllSetUp, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_OnBoarding.Icon48Shield, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_OnBoarding.Welcome, isSvg: false, height: 180.0, width: 180.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ParentalControl.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The two PasswordManager promos share a name prefix but not a size.
				// AlertPromoPremium is 350 by 180, and AlertPromoStolen is 300 by 150.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.AlertPromoPremium, isSvg: false, height: 180.0, width: 350.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.AlertPromoStolen, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.Icon64Disabled, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.Icon64Identity, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.Icon64Keys, isSvg: false, height: 64.0, width: 64.0);
				// IntegrationBanner here is 220 wide and 240 tall, a portrait 11:12 box, and
				// VPN.IntegrationBanner repeats it. SafeKids and WhoCalls register their
				// IntegrationBanner members at different sizes.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PasswordManager.IntegrationBanner, isSvg: false, height: 240.0, width: 220.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PatchManagement.AlertPromo, isSvg: false, height: 150.0, width: 350.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PatchManagement.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PatchManagement.NoUpdates, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.AlertPromo, isSvg: false, height: 100.0, width: 352.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.AllDone, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.RestoringSettings, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_PrivacyCleaner.SearchingTraces, isSvg: false, height: 150.0, width: 300.0);
				// The nine ProtectionScore entries all set isSvg to true and share a portrait box
				// 54 wide by 84 tall, which reduces to 9:14 (both divided by 6). Together with
				// HistoryAlert they are the only entries with isSvg true. A new ProtectionScore
				// member should copy all three values, not only the size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Accounts, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Browsing, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Cleanup, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Data, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Finances, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Passwords, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.PeaceOfMind, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.Performance, isSvg: true, height: 84.0, width: 54.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionScore.PrivateLife, isSvg: true, height: 84.0, width: 54.0);
				// ProtectionStatus comes right after ProtectionScore in the ordering ("Sc" before
				// "St") and goes back to isSvg false with a 64-by-64 icon.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_ProtectionStatus.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Quarantine.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_RemoteControl.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// RemoteControl.NoApps is 273 wide, while UnusedApps.NoApps below is 300 wide,
				// both 150 tall. The same member name in two groups does not imply the same
				// registered size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_RemoteControl.NoApps, isSvg: false, height: 150.0, width: 273.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Reports.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_RescueDisk.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// SafeKids.IntegrationBanner is 220 by 173, landscape. That differs from the
				// 220-by-240 portrait IntegrationBanner used by PasswordManager and VPN.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeKids.IntegrationBanner, isSvg: false, height: 173.0, width: 220.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.AlertPromo, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.EmptyList, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.Icon48, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// SlideBrowser and SlideIntro use 400 by 220, the same size as the
				// HardDriveHealthMonitor backup pictures, while the other SafeMoney pictures here
				// stay at 300 by 150.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.SlideBrowser, isSvg: false, height: 220.0, width: 400.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.SlideIntro, isSvg: false, height: 220.0, width: 400.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SafeMoney.Unavailable, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Scan.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// The three Scan result pictures share 228 by 215. That size is nearly square
				// (about 1.06 to 1) and is used only by these three entries.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Scan.ScanCompleted, isSvg: false, height: 215.0, width: 228.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Scan.ScanCompletedWithThreats, isSvg: false, height: 215.0, width: 228.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Scan.ScanNotCompleted, isSvg: false, height: 215.0, width: 228.0);
				// NoResults and StartSearching both use 300 by 150, so these two pictures have the
				// same registered size.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Search.NoResults, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Search.StartSearching, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Settings.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpLaunch.Banner, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpLaunch.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpPerformance.AlertPromo, isSvg: false, height: 100.0, width: 352.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpPerformance.Banner, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpPerformance.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpeedUpPerformance.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpywareProtection.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpywareProtection.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_SpywareProtection.Icon64Other, isSvg: false, height: 64.0, width: 64.0);
				// Contacts is 80 by 80, matching the License State entries, while the other
				// Support members are 64-by-64 icons. The group therefore mixes two sizes.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Support.Contacts, isSvg: false, height: 80.0, width: 80.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Support.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Support.Icon64Premium, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Support.Icon64PremiumPromo, isSvg: false, height: 64.0, width: 64.0);
				// The TFU block holds thirty consecutive Icon48 members, each 48 by 48. Their
				// order is case-insensitive, which is why Icon48AIScam sorts before
				// Icon48AntiFingerprinting ("ais" before "ant").
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48AI, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48AIScam, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48AntiFingerprinting, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48AntiTheft, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48AutomaticCleaning, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48BackupDrafts, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48BackupRefining, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Bell, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48BetterSharing, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48CameraAndMic, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Compromises, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48FileStorage, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48FocusedMode, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48FontScale, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Hand, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Monitor, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Performance, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Person, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48ProtectionScore, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48SafeMoneyInterface, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48ScanWaiting, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48SecureBrowser, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48SecurityFeatures, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Shield, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Speed, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48SubscriptionContext, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48SuspiciousStore, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48Technologies, isSvg: false, height: 48.0, width: 48.0);
				// Icon48VulnerabilityDetection comes before Icon48VulnPatches because, ignoring
				// case, "Vulne" sorts before "Vulnp".
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48VulnerabilityDetection, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Icon48VulnPatches, isSvg: false, height: 48.0, width: 48.0);
				// Universal is the only TFU member that is not an Icon48 icon. It uses the
				// 300-by-150 box.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_TFU.Universal, isSvg: false, height: 150.0, width: 300.0);
				// The two UCP AlertPromo-prefixed members use 300 by 150, unlike the groups whose
				// plain AlertPromo is 352 by 100 or 350 by 150.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_UCP.AlertPromoQrCode, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_UCP.AlertPromoRegistration, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_UCP.Icon48, isSvg: false, height: 48.0, width: 48.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_UnusedApps.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// UnusedApps.NoApps uses the full 300 width, compared with 273 for
				// RemoteControl.NoApps above.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_UnusedApps.NoApps, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Update.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_Update.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_VPN.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_VPN.Icon64Disabled, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_VPN.IntegrationBanner, isSvg: false, height: 240.0, width: 220.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WeakSettings.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// ScanBanner is a 220-by-220 square. That size is used by no other entry, and it
				// differs from every other banner size in the table.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WeakSettings.ScanBanner, isSvg: false, height: 220.0, width: 220.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebAntivirus.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebAntivirus.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
				// WebcamProtection.AlertPromo is 350 by 150, like DoNotTrack and PatchManagement.
				// The five Empty-list members that follow all use 300 by 150.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.AlertPromo, isSvg: false, height: 150.0, width: 350.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.MicrophoneAllowedProgramsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.MicrophoneBannedProgramsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.ProgramsWithoutNotificationEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.WebcamAllowedProgramsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WebcamProtection.WebcamBannedProgramsEmpty, isSvg: false, height: 150.0, width: 300.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhoCalls.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// WhoCalls.IntegrationBanner is 180 wide and 189 tall, slightly portrait. It is
				// the narrowest of the four IntegrationBanner sizes registered here.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WhoCalls.IntegrationBanner, isSvg: false, height: 189.0, width: 180.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WiFiAnalyzer.Icon64, isSvg: false, height: 64.0, width: 64.0);
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WindowsTroubleshooting.Icon64, isSvg: false, height: 64.0, width: 64.0);
				// This is the last entry. The method then simply ends, returning nothing. The
				// guard was already set to 1 before the first Register call, so reaching this
				// point changes no state beyond the registrations themselves.
				UIKitIllustrationMetadataStorage.Register(UIKitIllustration_WindowsTroubleshooting.Icon64Chat, isSvg: false, height: 64.0, width: 64.0);
			}
		}
	}
}
