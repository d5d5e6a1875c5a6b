/*
 * Builds a fixed catalogue of 85 entries and turns numbers and lengths into short text. InitData
 * loads the sprites in the Resources folder "Icons" and fills a static list. Each entry takes the
 * sprite at its own position, and the entries run in non-decreasing order of size. GetInfo and
 * GetObjectsCount only read that list, so InitData must run before either of them. DoubleToText
 * picks a metric unit from yoctometre to yottametre, and NumToString picks a scale from thousands
 * up to 10^63. RemoveZeros then trims the trailing zeros either one leaves and keeps its unit or
 * scale name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Static, so there are no instances. Every member works through the two static fields, which stay
/// null until InitData assigns them.
/// </summary>
public static class HelperClass {

	/// <summary>
	/// Holds the catalogue in insertion order, and a list index is the id that GetInfo expects,
	/// from 0 to 84 after InitData. It is null before InitData, and each later call to InitData
	/// replaces it with a fresh list.
	/// </summary>
	static List<Info> allInfo;
	/// <summary>
	/// Only InitData reads this array. The entries index it from 0 to 84, so the "Icons" folder
	/// must hold at least 85 sprites, or array indexing throws IndexOutOfRangeException.
	/// </summary>
	static Sprite[] allIcons;

	/*
		This function generates all the info I needed for some of the classes in the game.
		It only needs to be called once.
	*/
	public static void InitData() {
		// File For Icons, Might change but for right now this is the way it is.
		allIcons = Resources.LoadAll<Sprite> ("Icons");

		// Generat the List
		allInfo = new List<Info> ();

		// All Data

		// start_size * 10 ^ power -> M
		allInfo.Add (new Info (1, "Size: 1.000*10   m%-24", "Neutrino", "A neutrino is an electrically neutral, weakly interacting elementary subatomic particle. Neutrinos passing through solid matter, ever through your body right now.", 1.0f * Mathf.Pow (10, -24), allIcons[0], new Color(0.855f, 0.647f, 0.125f)));
		// Each entry passes, in order: a number that never decreases down the list, and a caption
		// whose text after '%' repeats the power of ten. Then come a name, a description, the size
		// as a mantissa times that power, the sprite at the next index, and a colour. Here 5.0f *
		// 10^-24 gives 5e-24, which matches the caption "5.000*10   m%-24".
		allInfo.Add (new Info (5, "Size: 5.000*10   m%-24", "Neutrino group", "A bunch of Neutrinos. (it's hard to find anything else so tiny)",		5.0f * Mathf.Pow (10, -24), allIcons[1], new Color(0.855f, 0.647f, 0.125f)));
		// The exponent can jump by more than one between neighbours, here from -24 to -22. The
		// caption text and the Mathf.Pow argument have to be edited together when an entry
		// changes.
		allInfo.Add (new Info (15,"Size: 1.000*10   m%-22", "Top Quark", "The top quark is an elementary particle and a fundamental constituent of matter. It has an electric charge of +2/3 e, and is the most massive of all observed elementary particles.",		1.0f * Mathf.Pow (10, -22), allIcons[2], Color.black));
		// Sizes only rise down the list: 1.5e-21 sits between 1e-22 above and 3e-20 below. That
		// keeps the list index in size order.
		allInfo.Add (new Info (25,"Size: 1.500*10   m%-21", "High Energy Neutrino", "As the energy increases, so does the neturino size.",1.5 * Mathf.Pow (10, -21), allIcons[3], new Color(0.855f, 0.647f, 0.125f)));
		allInfo.Add (new Info (50,"Size: 3.000*10   m%-20", "Bottom Quark", "The bottom quark, also known as the beauty quark, is a third-generation quark with a charge of -1/3 e. The bottom quark can decay into either an up or charm quark via the weak interaction.",3.0f * Mathf.Pow (10, -20), allIcons[4], Color.red));
		allInfo.Add (new Info (100,"Size: 1.000*10   m%-19", "Charm Quark", "The charm quark is the third most massive of all quarks and has an electric charge of +2/3 e",1.0f * Mathf.Pow (10, -19), allIcons[5], Color.cyan));
		allInfo.Add (new Info (150,"Size: 4.000*10   m%-19", "Strange Quark", "The strange quark is the third-lightest of all quarks, Along with the charm quark, it is part of the second generation of matter, and has an electric charge of -1/3e",4.0f * Mathf.Pow (10, -19), allIcons[6], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (200,"Size: 1.000*10   m%-18", "Up Quark", "The up and down quarks are the largest and lightest of all quarks. This quark has a charge of 2/3e",1.0f * Mathf.Pow (10, -18), allIcons[7], Color.blue));
		// Up Quark and Down Quark share the size 1e-18 and differ in their first argument (200 and
		// 300), in their icon index and in their colour.
		allInfo.Add (new Info (300,"Size: 1.000*10   m%-18", "Down Quark", "The up and down quarks are the largest and lightest of all quarks. This quark has a charge of -1/3e",1.0f * Mathf.Pow (10, -18), allIcons[8], new Color(0.855f, 0.647f, 0.125f)));
		// Entries need not be physical objects. This one and the next describe a range and a
		// threshold, yet each still takes its own list position and icon index.
		allInfo.Add (new Info (400,"Size: 1.000*10   m%-17", "Range of the Weak Force", "The weak interaction has a very short range. At distances around 10^-18 meters, the weak interaction has a strength of a similar magnitude to the electromagnetic force; but at distances of around 3x10^-17 m, the weak interaction is 10,000 times weaker than the electromagnetic.",1.0f * Mathf.Pow (10, -17), allIcons[9], Color.gray));
		// Sizes are passed as float (a float literal times the float from Mathf.Pow) or as double
		// (a double literal times that float, or Math.Pow). Both convert to the constructor's
		// parameter. A float keeps about 7 significant digits and reaches from about 1e-38 to
		// 3e38, so every value here, from 1e-24 to 6e22, fits.
		allInfo.Add (new Info (500,"Size: 1.000*10   m%-16", "Lengths shorter than this are not confirmed", "Sizes bigger than this size are measurable and are not an estimation",Math.Pow(10, -16), allIcons[10], Color.red));
		// Neutron and Proton share both the first argument 800 and the size 1e-15. Only their
		// position, their icon index (11 and 12) and their colour tell them apart.
		allInfo.Add (new Info (800,"Size: 1.000*10   m%-15", "Neutron", "The neutron is a subatomic particle, with no net electric charge and a mass slightly larger than that of a proton. Protons and neutrons, each with mass approximately one atomic mass unit, constitute the nucleus of an atom.",1.0f * Mathf.Pow (10, -15), allIcons[11], Color.gray));
		allInfo.Add (new Info (800,"Size: 1.000*10   m%-15", "Proton", "The proton is a subatomic particle, with a positive electric charge of 1e and mass slightly less than that of a neutron. Protons and neutrons, each with mass approximately one atomic mass unit, are collectively referred to as \"nucleons\".",1.0f * Mathf.Pow (10, -15), allIcons[12], Color.red));
		allInfo.Add (new Info (1100,"Size: 3.000*10   m%-15", "Helium Nucleus", "A helium nucleus is a positively charged particle emitted in radioactive decay or nuclear fission. It is made of two protons and two neutrons.",3.0f * Mathf.Pow (10, -15), allIcons[13], Color.red));
		// Electron at 5e-15 follows Helium Nucleus at 3e-15. Swapping the two lines would break
		// both the size order and the icon indices.
		allInfo.Add (new Info (1800,"Size: 5.000*10   m%-15", "Electron", "The electron is a subatomic particle with a negative elementary electric charge. The electron has a mass that is approximately 1/1836 that of the proton.",5.0f * Mathf.Pow (10, -15), allIcons[14], new Color(0.855f, 0.647f, 0.125f)));
		allInfo.Add (new Info (2500,"Size: 1.500*10   m%-14", "Uranium Nucleus", "It is a silvery-white metal in the actinide series of the. Uranium has the largest nucleus of all the natural elements.",1.5 * Mathf.Pow (10, -14), allIcons[15], Color.red));
		allInfo.Add (new Info (3200,"Size: 5.000*10   m%-13", "Gamma Ray Wavelength", "Gamma radiation, also known as gamma rays, refers to electromagnetic radiation of an extremely high frequency and are therefore high energy photons. A typical gamma ray burst releases as much energy in a few seconds as our sun will release in it's entire lifetime.",5.0f * Mathf.Pow (10, -13), allIcons[16], Color.blue));
		allInfo.Add (new Info (4500,"Size: 3.100*10   m%-11", "Hydrogen Atom", "The electrically neutral hydrogen atom contains a single positively charged proton and a single negatively charged electron. In everyday life on Earth, isolated hydrogen atoms are extremely rare. Instead, hydrogen tends to combine with other atoms.",3.1 * Mathf.Pow (10, -11), allIcons[17], Color.red));
		allInfo.Add (new Info (5500,"Size: 1.600*10   m%-10", "Carbon Atom", "The physical properties of carbon vary widely with the allotropic form. For example, diamond is highly transparent, while graphite is opaque and black. Diamond is the hardest naturally-occurring material known, while graphite is soft enough to form a streak on paper.",1.6 * Mathf.Pow (10, -10), allIcons[18], Color.red));
		allInfo.Add (new Info (6700,"Size: 2.300*10   m%-10", "Cesium Atom", "The first accurate atomic clock was based on a certain transition of the cesium-133 atom.",2.3 * Mathf.Pow (10, -10), allIcons[19], Color.red));
		allInfo.Add (new Info(8000,"Size: 8.000*10   m%-10", "Glucose Molecule", "Glucose is one of the main products of photosynthesis and fuels for cellular respiration.",8.0f * Mathf.Pow (10, -10), allIcons[20], Color.blue));
		allInfo.Add (new Info (10000,"Size: 5.000*10   m%-9", "Phospholipid Bilayer", "A phospholipid bilayer is a sheet of lipids two molecules thick, arranged so that the hydrophilic phosphate heads point “out” to the water on either side of the bilayer and the hydrophobic tails point “in” to the core of the bilayer.",5.0f * Mathf.Pow (10, -9), allIcons[21], Color.blue));
		allInfo.Add (new Info (15000,"Size: 1.700*10   m%-8", "Porcine circovirus", "The Porcine circovirus is a single-stranded DNA virus and one of the smallest viruses.",1.7 * Mathf.Pow (10, -8), allIcons[22], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (20000,"Size: 4.200*10   m%-8", "Hepatitis B Virus", "Hepatitis B virus is a species of the genus Orthohepadnavirus, which is likewise a part of the Hepadnaviridae family of viruses.",4.2 * Mathf.Pow (10, -8), allIcons[23], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (28000,"Size: 4.000*10   m%-7", "Mimivirus", "The mimivirus is the third-largest virus, preceded by the recently discovered Megavirus chilensis and Pandoravirus.",4.0f * Mathf.Pow (10, -7), allIcons[24], Color.blue));
		allInfo.Add (new Info (35000,"Size: 2.000*10   m%-6", "E.coli", "Most E. coli strains do not cause disease, E. coli normally colonizes an infant's gastrointestinal tract within 40 hours of birth, arriving with food or water or from the individuals handling the child.",2.0f * Mathf.Pow (10, -6), allIcons[25], Color.blue));
		allInfo.Add (new Info (50000,"Size: 4.000*10   m%-6", "X Chromosome", "The X chromosome is one of the two sex-determining chromosomes in many animal species. Females have two X chromosomes, whereas males have one X and one Y chromosome",4.0f * Mathf.Pow (10, -6), allIcons[26], new Color(0.627f, 0.125f, 0.941f)));
		allInfo.Add (new Info (70000,"Size: 7.000*10   m%-6", "Red Blood Cell", "Red blood cells are the most common type of blood cell and the vertebrate organism's principal means of delivering oxygen to the body tissues via blood flow",7.0f * Mathf.Pow (10, -6), allIcons[27], Color.red));
		allInfo.Add (new Info (95000,"Size: 1.000*10   m%-5", "White Blood Cell", "White blood cells are the cells of the immune system that are involved in defending the body against both infectious disease and foreign invaders.",1.0f * Mathf.Pow (10, -5), allIcons[28], Color.gray));
		allInfo.Add (new Info (125000,"Size: 1.500*10   m%-5", "Width of Silk Fiber", "Silk fabric was first developed in ancient China, with some of the earliest examples found as early as 3500 BC!",1.5 * Mathf.Pow (10, -5), allIcons[29], Color.gray));
		allInfo.Add (new Info (150000,"Size: 1.000*10   m%-4", "Smallest Thing Visible to the Naked Eye", "This is the first item in the game you could see in real life with your naked eye.",1.0f * Mathf.Pow (10, -4), allIcons[30], Color.gray));
		allInfo.Add (new Info (180000,"Size: 1.500*10   m%-4", "Thickness of Paper", "Paper is a thin material produced by pressing together moist fibers, typically cellulose pulp derived from wood, rags or grasses, and drying them into flexible sheets.",1.5 * Mathf.Pow (10, -4), allIcons[31], Color.gray));
		allInfo.Add (new Info (210000,"Size: 3.000*10   m%-4", "LCD Pixel", "Pixel is the smallest addressable element in a display device. Each pixel is a sample of an original image; more samples typically provide more accurate representations of the original.",3.0f * Mathf.Pow (10, -4), allIcons[32], new Color(0.133f, 0.545f, 0.133f)));
		// Grain of Sand and Grain of Salt both have size 5e-4, with first arguments 250000 and
		// 300000.
		allInfo.Add (new Info (250000,"Size: 5.000*10   m%-4", "Grain of Sand", "Although there are many grains of sand on earth, they are outnumbered by the stars in the universe.",5.0f * Mathf.Pow (10, -4), allIcons[33], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (300000,"Size: 5.000*10   m%-4", "Grain of Salt", "Salt is essential to the health of people and animals and is used universally as a seasoning; However, too much salt appears to be bad for health, and health organizations generally recommend that people reduce their dietary intake of salt.",5.0f * Mathf.Pow (10, -4), allIcons[34], Color.gray));
		allInfo.Add (new Info (425000,"Size: 7.500*10   m%-4", "Largest Bacteria", "Thiomargarita namibiensis is one of the largest bacteria ever discovered, found in the ocean sediments of the continental shelf of Namibia. It cells are large enough to be visible to the naked eye.",7.5 * Mathf.Pow (10, -4), allIcons[35], Color.blue));
		allInfo.Add (new Info (500000,"Size: 4.000*10   m%-3", "Ant", "There are many types of ants in the world and most of them aren't dangerous; However some kinds of ants can be deadly. (Fire ants for example)",4.0f * Mathf.Pow (10, -3), allIcons[36], Color.black));
		allInfo.Add (new Info (590000,"Size: 5.000*10   m%-3", "Grain of Rice", "There are over 40,000 varieties of rice; More than 3 billion people around the globe consume rice.",5.0f * Mathf.Pow (10, -3), allIcons[37], Color.gray));
		allInfo.Add (new Info (700000,"Size: 1.000*10   m%-2", "Coffee Bean", "A coffee bean is a seed of the coffee plant, and is the source for coffee. It is the pit inside the red or purple fruit often referred to as a cherry. Even though they are seeds, they are referred to as 'beans' because of their resemblance to true beans.",1.0f * Mathf.Pow (10, -2), allIcons[38], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (850000,"Size: 1.900*10   m%-2", "U.S. Penny", "It costs the U.S. Mint 1.83 cents to make one cent because of the cost of materials, production, and distribution.",1.9 * Mathf.Pow (10, -2), allIcons[39], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (1000000,"Size: 5.000*10   m%-2", "Matchstick", "One end of the matchstick is coated with a material that can be ignited by frictional heat generated by striking the match against a suitable surface.",5.0f * Mathf.Pow (10, -2), allIcons[40], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (1150000,"Size: 5.500*10   m%-2", "Chicken Egg", "The chicken eggs we eat don't hatch because they were laid by hens which haven't mated with a roosters.",5.5 * Mathf.Pow (10, -2), allIcons[41], Color.gray));
		allInfo.Add (new Info (1300000,"Size: 1.000*10   m%-1", "Hummingbird", "Hummingbirds are among the smallest of birds; They are known as hummingbirds because of the humming sound created by their beating wings which flap at high frequencies audible to humans.",1.0f * Mathf.Pow (10, -1), allIcons[42], Color.blue));
		allInfo.Add (new Info (1500000,"Size: 2.400*10   m%-1", "Basketball", "Basketball is a sport played by two teams of five players on a rectangular court. The objective is to shoot a ball through a hoop 0.46m in diameter.",2.4 * Mathf.Pow (10, -1), allIcons[43], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (1700000,"Size: 8.000*10   m%-1", "Beach ball", "A beach ball is an inflatable ball for beach and water games. Their large size and light weight take little effort to propel; they travel very slowly and generally must be caught with two hands, and are usually used for recreation and relaxation.",8.0f * Mathf.Pow (10, -1), allIcons[44], Color.blue));
		// With exponent 0, Mathf.Pow(10, 0) is 1, so the size is just the mantissa 1.7 and the
		// caption ends in "m%0".
		allInfo.Add (new Info (2000000,"Size: 1.700*10   m%0",  "Human", "Probably everyone who plays this game and reading this text is a human. If not please feel free to contact us, we're friendly!",1.7 * Mathf.Pow (10, 0), allIcons[45], Color.black));
		allInfo.Add (new Info (2100000,"Size: 5.000*10   m%0", "Elephant", "Elephants are large mammals and the largest land animal. It has big ears; the big surface of the ears helps it to cool by releasing heat to the environment.",5.0f * Mathf.Pow (10, 0), allIcons[46], Color.gray));
		allInfo.Add (new Info (2250000,"Size: 7.000*10   m%0", "Tyrannosaurus Rex", "Tyrannosaurus rex was one of the largest land carnivores of all time. Like other tyrannosaurids, it had a massive skull balanced by a long, heavy tail.",7.0f * Mathf.Pow (10, 0), allIcons[47], new Color(0.133f, 0.545f, 0.133f)));
		// Oak Tree and Average U.S. House share the size 15 (1.5 * 10^1), with first arguments
		// 2500000 and 3000000.
		allInfo.Add (new Info (2500000,"Size: 1.500*10   m%1", "Oak Tree", "The oak tree can be used to make furnitures and even age wine in barrels.",1.5 * Mathf.Pow (10, 1), allIcons[48], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (3000000,"Size: 1.500*10   m%1", "Average U.S. House", "A house is a building that functions as a home for humans or other creatures. ",1.5 * Mathf.Pow (10, 1),  allIcons[49], Color.black));
		allInfo.Add (new Info (3750000,"Size: 3.000*10   m%1", "Blue Whale", "The blue whale is a marine mammal belonging to the baleen whales. At 30 metres in length and 190 tonnes or more in weight, it is the largest existing animal and the heaviest that ever existed.",3.0f * Mathf.Pow (10, 1),  allIcons[50], Color.blue));
		allInfo.Add (new Info (4200000,"Size: 6.500*10   m%1", "Boeing 747", "The 747-400, the most common Boeing-747 passenger version in service, has a high-subsonic cruise speed of up to 920 km/h with an intercontinental range of 13,450 km.",6.5 * Mathf.Pow (10, 1),  allIcons[51], Color.gray));
		allInfo.Add (new Info (5000000,"Size: 1.500*10   m%2", "The Great Pyramid of Giza", "The Great Pyramid of Giza is the oldest and largest of the three pyramids in the Giza Necropolis. It is the oldest of the Seven Wonders of the Ancient World, and the only one to remain largely intact.",1.5 * Mathf.Pow (10, 2), allIcons[52], new Color(0.855f, 0.647f, 0.125f)));
		allInfo.Add (new Info (5500000,"Size: 3.200*10   m%2", "Eiffel Tower", "The Eiffel Tower is 324 metres tall, about the same height as an 81-storey building. The height of the tower varies by 15 cm due to temperature.",3.2 * Mathf.Pow (10, 2), allIcons[53], Color.grey));
		// The mantissa here has three significant decimals, 8.28, so the caption reads "8.280".
		// Captions always show three decimals.
		allInfo.Add (new Info (6500000,"Size: 8.280*10   m%2", "Burj Khalifa", "The Burj Khalifa is the tallest man-made structure in the world, outside the tower there is a fountain system which is 275m long and shoots water 150m into the air.",8.28 * Mathf.Pow (10, 2), allIcons[54], Color.grey));
		allInfo.Add (new Info (8000000,"Size: 4.000*10   m%3", "Central Park", "Today, Central Park is the most visited urban park in the United States as well as one of the most filmed locations in the world.",4.0f * Mathf.Pow (10, 3), allIcons[55], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (10000000,"Size: 1.100*10   m%4", "Halley's Comet", "Halley's Comet is the best-known of the short-period comets and is visible from Earth every 75–76 years. Halley is the only short-period comet that is clearly visible to the naked eye from Earth. Halley last appeared in the inner Solar System in 1986 and will next appear in mid-2061",1.1 * Mathf.Pow (10, 4), allIcons[56], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (12500000,"Size: 7.500*10   m%4", "Rhode Island", "Rhode Island is the smallest in area, the eighth least populous, but the second most densely populated of the 50 US states.",7.5 * Mathf.Pow (10, 4), allIcons[57], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (15000000,"Size: 9.500*10   m%5", "Ceres", "Ceres is the largest object in the asteroid belt, which lies between the orbits of Mars and Jupiter. It is composed of rock and ice, containing a third of the mass of the asteroid belt. It is the largest asteroid, and the only dwarf planet in the inner Solar System.",9.5 * Mathf.Pow (10, 5), allIcons[58], new Color(0.824f, 0.412f, 0.118f)));
		allInfo.Add (new Info (25000000,"Size: 2.300*10   m%6", "Pluto", "Pluto is the largest object in the Kuiper belt and the tenth-most-massive known body directly orbiting the Sun. Pluto was originally classified as the ninth planet from the Sun, but now, after further investigations, it is a dwarf planet",2.3 * Mathf.Pow (10, 6), allIcons[59], Color.grey));
		allInfo.Add (new Info (33500000,"Size: 3.500*10   m%6", "The Moon", "The Moon is Earth's only natural satellite and it is the only celestial body other than Earth on which humans have set foot.",3.5 * Mathf.Pow (10, 6), allIcons[60], Color.grey));
		allInfo.Add (new Info (40000000,"Size: 1.270*10   m%7", "Earth", "Earth is the the only celestial body known to accommodate life. There are over 7.2 billion humans who depend upon its biosphere and minerals. The Earth's human population is divided among about two hundred independent states.",1.27 * Mathf.Pow (10, 7), allIcons[61], Color.blue));
		allInfo.Add (new Info (50000000,"Size: 1.200*10   m%8", "Saturn", "Saturn has a prominent ring system that consists of nine continuous main rings and three discontinuous arcs, composed mostly of ice particles with a smaller amount of rocky debris and dust.",1.2 * Mathf.Pow (10, 8), allIcons[62], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (61000000,"Size: 1.400*10   m%9", "The Sun", "The Sun today is roughly halfway through the most stable part of its life. It has not changed dramatically for four billion years, and will remain fairly stable for four billion more.",1.4 * Mathf.Pow (10, 9), allIcons[63], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (75000000,"Size: 1.700*10   m%10", "Capella", "Capella is the brightest star in the constellation Auriga, the sixth brightest in the night sky and the third brightest in the northern celestial hemisphere, after Arcturus and Vega.",1.7 * Mathf.Pow (10, 10), allIcons[64], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (90000000,"Size: 4.000*10   m%10", "Polaris", "Polaris is the brightest star in the constellation Ursa Minor, and the 45th brightest star in the night sky. It is very close to the north celestial pole, making it the current northern pole star.",4.0f * Mathf.Pow (10, 10), allIcons[65], Color.grey));
		allInfo.Add (new Info (110000000,"Size: 9.700*10   m%10", "Rigel", "Rigel is the brightest star in the constellation Orion and the seventh brightest star in the night sky.",9.7 * Mathf.Pow (10, 10), allIcons[66], Color.blue));
		allInfo.Add (new Info (140000000,"Size: 4.700*10   m%11", "Pistol Star", "The Pistol Star is a blue hypergiant and is one of the most luminous known stars in the Milky Way Galaxy. It radiates about as much energy in 20 seconds as does the Sun in a year.",4.7 * Mathf.Pow (10, 11), allIcons[67], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (180000000,"Size: 1.300*10   m%12", "Betelgeuse", "Betelgeuse is classified as a red supergiant. If Betelgeuse were at the center of the Solar System, its surface would extend past the asteroid belt, possibly to the orbit of Jupiter and beyond, wholly engulfing Mercury, Venus, Earth and Mars.",1.3 * Mathf.Pow (10, 12), allIcons[68], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (250000000,"Size: 3.000*10   m%12", "UY Scuti", "UY Scuti is a bright red supergiant and the largest known star, it's volume is 5 billion larger than that of the sun.",3.0f * Mathf.Pow (10, 12), allIcons[69], Color.red));
		allInfo.Add (new Info (350000000,"Size: 1.500*10   m%13", "Kuiper Belt", "The Kuiper belt is a region of the Solar System beyond the planets, extending from the orbit of Neptune to approximately 7,500 billion metres from the Sun.",1.5 * Mathf.Pow (10, 13), allIcons[70], Color.grey));
		allInfo.Add (new Info (500000000,"Size: 2.600*10   m%13", "Light Day", "Light could travel this far in just one day.",2.6 * Mathf.Pow (10, 13), allIcons[71], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (690000000,"Size: 7.000*10   m%14", "Stingray Nebula", "The Stingray Nebula is the youngest known planetary nebula. Although it is some 130 times the size of our solar system, the Stingray Nebula is only about 1/10 the size of most other known planetary nebulae.",7.0f * Mathf.Pow (10, 14), allIcons[72], Color.blue));
		allInfo.Add (new Info (880000000,"Size: 2.500*10   m%15", "Cat's Eye Nebula", "The Cat's Eye Nebula is a planetary nebula in the constellation of Draco. Structurally, it is one of the most complex nebulae known. In the center of the Cat's Eye there is a bright and hot star illuminating the surrounding nebula.",2.5 * Mathf.Pow (10, 15), allIcons[73], new Color(0.627f, 0.125f, 0.941f)));
		allInfo.Add (new Info (2000000000,"Size: 9.460*10   m%15", "Light Year", "A light-year is the distance that light travels in vacuum in one Julian year. Because it includes the word year, the term light-year is sometimes misinterpreted as a unit of time.",9.46 * Mathf.Pow (10, 15), allIcons[74], new Color(1.000f, 0.647f, 0.000f)));
		// From here on, the first argument is above int.MaxValue (2147483647). 2150000000 to
		// 3800000000 are uint literals and 4500000000 onward are long literals, so the
		// constructor's first parameter must accept values beyond int.
		allInfo.Add (new Info (2150000000,"Size: 2.000*10   m%16", "Oort Cloud", "The Oort cloud is a spherical cloud of predominantly icy planetesimals believed to surround the Sun at up to 7.5 quadrillion metres. This places the cloud a quarter of the distance to Proxima Centauri, the nearest star to the Sun.",2.0f * Mathf.Pow (10, 16), allIcons[75], Color.grey));
		allInfo.Add (new Info (2300000000,"Size: 7.000*10   m%16", "Bubble Nebula", "The Bubble Nebula is a H-II region emission nebula in the constellation Cassiopeia. The \"bubble\" is created by the stellar wind from a massive hot, 8.7 magnitude young central star",7.0f * Mathf.Pow (10, 16), allIcons[76], new Color(0.133f, 0.545f, 0.133f)));
		allInfo.Add (new Info (2500000000,"Size: 4.000*10   m%17", "North America Nebula", "The North America Nebula is large, covering an area of more than four times the size of the full moon; but its surface brightness is low, so normally it cannot be seen with the unaided eye.",4.0f * Mathf.Pow (10, 17), allIcons[77], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (2800000000,"Size: 6.000*10   m%18", "Tarantula Nebula", "The Tarantula Nebula has an apparent magnitude of 8. Its luminosity is so great that if it were as close to Earth as the Orion Nebula, the Tarantula Nebula would cast shadows.",6.0f * Mathf.Pow (10, 18), allIcons[78], Color.blue));
		allInfo.Add (new Info (3200000000,"Size: 2.000*10   m%19", "Leo II Dwarf Galaxy", "Leo II is a dwarf spheroidal galaxy about 690,000 light-years away in the constellation Leo. It is one of 24 known satellite galaxies of the Milky Way.",2.0f * Mathf.Pow (10, 19), allIcons[79], Color.grey));
		allInfo.Add (new Info (3800000000,"Size: 5.000*10   m%19", "Canis Major Dwarf Galaxy", "The supposed small galaxy contains a relatively high percentage of red giant stars, and is thought to contain an estimated one billion stars in all.",5.0f * Mathf.Pow (10, 19), allIcons[80], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (4500000000,"Size: 5.000*10   m%20", "Triangulum Galaxy", "The Triangulum Galaxy is a spiral galaxy approximately 3 million light-years from Earth and it is the third largest object in the local group.",5.0f * Mathf.Pow (10, 20), allIcons[81], Color.grey));
		allInfo.Add (new Info (5500000000,"Size: 1.200*10   m%21", "Milky Way Galaxy", "The Milky Way is the galaxy that contains our Solar System. Its name “milky” is derived from its appearance as a dim glowing band arching across the night sky. It contains 100-400 billion stars.",1.2 * Mathf.Pow (10, 21), allIcons[82], new Color(1.000f, 0.647f, 0.000f)));
		allInfo.Add (new Info (6900000000,"Size: 5.000*10   m%21", "NGC 4889", "NGC 4889 is a supergiant class-4 elliptical galaxy, the brightest within the Coma Cluster.The NGC 4889 harbors one of the largest observed black holes to date, with a mass estimated at 21 billion times the mass of the sun.", 5.0f * Mathf.Pow (10, 21), allIcons[83], Color.red));
		// This last entry uses icon index 84, which makes 85 entries, and GetObjectsCount returns
		// 85 after InitData. Its size, 6e22, is the largest in the list.
		allInfo.Add (new Info (8700000000,"Size: 6.000*10   m%22","Abell 2029", "Abell 2029 is a large cluster of galaxies, 81 times bigger than the milky way galaxy. It's central galaxy, IC 1101, is perhaps the largest galaxy known, with diameter estimates ranging from 5.6 to over 6 million light-years.",6.0f * Mathf.Pow (10, 22), allIcons[84], new Color(0.133f, 0.545f, 0.133f)));
	}
		
	// Takes a number and makes it a "reader friendly equivalent. helpful for understanding large distancees"
	public static string DistnaceLeft(double a){
		// Always expresses the distance in yottametres (1e24 m), whatever its size. For example,
		// 3e25 becomes "30.00000 yottametre". Mathf.Pow returns a float, so the factor 10^-24
		// carries float rounding into the last digits.
		// "n5" formats with the current culture, so the group and decimal separators follow the
		// device's locale.
		return (a * Mathf.Pow (10, -24)).ToString("n5") + " yottametre";
	}

	//Convert Length number to text (n distance -> text distance)
	public static string DoubleToText(double a){
		// Picks the first band whose upper bound is above a and scales a by the matching power of
		// ten. The bounds are float results of Mathf.Pow widened to double, so a value lying
		// exactly on a power of ten may land in either neighbouring band. Example: 3.1e-11 is not
		// below 1e-12 but is below 1e-9, so it becomes 3.1e-11 * 10^12 = 31 and "31.000
		// picometre".
		string result = string.Empty;
		// Anything below 10^-21 falls here, including zero and every negative value; 0 gives
		// "0.000 yoctometre".
		if (a < Mathf.Pow(10, -21)) {
			// The factor Mathf.Pow(10, 24) is a float, so the product can differ from exact
			// decimal scaling in its last digits. n3 rounds to three decimals before the cut
			// further down, which usually hides this.
			result = (a * Mathf.Pow (10, 24)).ToString ("n3") + " yoctometre";
		} else if (a < Mathf.Pow(10, -18)) {
			result = (a * Mathf.Pow (10, 21)).ToString ("n3") + " zeptometre";
		} else if (a < Mathf.Pow(10, -15)) {
			result = (a * Mathf.Pow (10, 18)).ToString ("n3") + " attometre";
		} else if (a < Mathf.Pow(10, -12)) {
			result = (a * Mathf.Pow (10, 15)).ToString ("n3") + " femtometre";
		} else if (a < Mathf.Pow(10, -9)) {
			result = (a * Mathf.Pow (10, 12)).ToString ("n3") + " picometre";
		} else if (a < Mathf.Pow(10, -6)) {
			result = (a * Mathf.Pow (10, 9)).ToString ("n3") + " nanometre";
		} else if (a < Mathf.Pow(10, -3)) {
			result = (a * Mathf.Pow (10, 6)).ToString ("n3") + " micrometre";
		} else if (a < Mathf.Pow(10, 0)) {
			result = (a * Mathf.Pow (10, 3)).ToString ("n3") + " millimetre";
		} else if (a < Mathf.Pow(10, 3)) {
			// The metre band multiplies by Mathf.Pow(10, 0), which is 1, so values from 1 up to
			// 1000 print unchanged: 1.7 gives "1.700 metre".
			result = (a * Mathf.Pow (10, 0)).ToString ("n3") + " metre";
		} else if (a < Mathf.Pow (10, 6)) { 
			// Example: 1.1e4 is not below 10^3 but is below 10^6, so it becomes 11 and "11.000
			// kilometre", which is cut below to "11.00 kilometre".
			result = (a * Mathf.Pow (10, -3)).ToString ("n3") + " kilometre";
		} else if (a < Mathf.Pow(10, 9)) {
			result = (a * Mathf.Pow (10, -6)).ToString ("n3") + " megametre";
		} else if (a < Mathf.Pow(10, 12)) {
			result = (a * Mathf.Pow (10, -9)).ToString ("n3") + " gigametre";
		} else if (a < Mathf.Pow(10, 15)) {
			result = (a * Mathf.Pow (10, -12)).ToString ("n3") + " terametre";
		} else if (a < Mathf.Pow(10, 18)) {
			result = (a * Mathf.Pow (10, -15)).ToString ("n3") + " petametre";
		} else if (a < Mathf.Pow(10, 21)) {
			result = (a * Mathf.Pow (10, -18)).ToString ("n3") + " exametre";
		} else if (a < Mathf.Pow(10, 24)) {
			result = (a * Mathf.Pow (10, -21)).ToString ("n3") + " zettametre";
		} else {
			// This band has no upper bound. From 10^27 up the yottametre count reaches 1000, and
			// n3 then inserts the culture's group separator, e.g. 6e27 gives "6,000.000
			// yottametre" where the separator is a comma.
			result = (a * Mathf.Pow (10, -24)).ToString ("n3") + " yottametre";
		}
		if (result != string.Empty) {
			// Splits at the single space placed before the unit name, so spl[0] is the number and
			// spl[1] the unit name, which contains no space.
			string[] spl = result.Split (' ');
			// Keeps the first five characters of the n3 text, which truncates rather than rounds,
			// so fewer decimals show as the integer part grows. "31.000" becomes "31.00",
			// "828.000" becomes "828.0" and "1.700" stays as it is. Non-negative n3 output is
			// never shorter than "0.000".
			spl [0] = spl [0].Substring (0, 5);
			// Rejoins the parts with one space, giving the "number unit" form, whose unit
			// RemoveZeros strips and then restores.
			result = spl [0] + " " + spl [1];
		}
		// For 3.1e-11 the result is "31.00 picometre", and RemoveZeros turns that into "31
		// picometre".
		return result;
	}
		
	/// <summary>
	/// id is the position in the list, from 0 to GetObjectsCount() - 1, not the first argument an
	/// entry was built with. InitData must have run first, and an id outside that range makes the
	/// List indexer throw ArgumentOutOfRangeException.
	/// </summary>
	public static Info GetInfo(int id){
		return allInfo [id];
	}

	/// <summary>
	/// Reads the count of the list InitData filled, which is 85.
	/// </summary>
	public static int GetObjectsCount(){
		return allInfo.Count;
	}


	// This function takes a number and makes it a nice and human readable
	// equvilent. Numerates the Number with also naming.
	// 241,323,324 -> 241.323M
	public static string NumToString(double n) {
		// Tests the scales from the largest down and takes the first power of ten that n reaches.
		// It divides by it, rounds to three decimals and appends the scale's name. Example:
		// 1,500,000,000 fails every test down to 10^9, then gives 1.5 and "1.500B".
		string result = string.Empty;
		// The top scale has no upper limit, so n at or above 10^66 prints four or more integer
		// digits with group separators: 2e66 gives "2,000.000 Vigintillion".
		if (n >= Math.Pow(10, 63)) {
			result = Math.Round(n / Math.Pow(10, 63),  3).ToString ("n3") + " Vigintillion";
		} else if (n >= Math.Pow(10, 60)) {
			result = Math.Round(n / Math.Pow(10, 60),  3).ToString ("n3") + " Novemdecillion";
		} else if (n >= Math.Pow(10, 57)) {
			result = Math.Round(n / Math.Pow(10, 57),  3).ToString ("n3") + " Octodecillion";
		} else if (n >= Math.Pow(10, 54)) {
			result = Math.Round(n / Math.Pow(10, 54),  3).ToString ("n3") + " Septdecillion";
		} else if (n >= Math.Pow(10, 51)) {
			result = Math.Round(n / Math.Pow(10, 51),  3).ToString ("n3") + " Sexdecillion";
		} else if (n >= Math.Pow(10, 48)) {
			result = Math.Round(n / Math.Pow(10, 48),  3).ToString ("n3") + " Quindecillion";
		} else if (n >= Math.Pow(10, 45)) {
			result = Math.Round(n / Math.Pow(10, 45),  3).ToString ("n3") + " Quattuordecillion";
		} else if (n >= Math.Pow(10, 42)) {
			result = Math.Round(n / Math.Pow(10, 42),  3).ToString ("n3") + " Tredecillion";
		} else if (n >= Math.Pow(10, 39)) {
			result = Math.Round(n / Math.Pow(10, 39),  3).ToString ("n3") + " Duodecillion";
		} else if (n >= Math.Pow(10, 36)) {
			result = Math.Round(n / Math.Pow(10, 36),  3).ToString ("n3") + " Undecillion";
		} else if (n >= Math.Pow(10, 33)) {
			result = Math.Round(n / Math.Pow(10, 33),  3).ToString ("n3") + " Decillion";
		} else if (n >= Math.Pow(10, 30)) {
			result = Math.Round(n / Math.Pow(10, 30),  3).ToString ("n3") + " Nonillion";
		} else if (n >= Math.Pow(10, 27)) {
			result = Math.Round(n / Math.Pow(10, 27),  3).ToString ("n3") + " Octillion";
		} else if (n >= Math.Pow(10, 24)) {
			result = Math.Round(n / Math.Pow(10, 24),  3).ToString ("n3") + " Septillion";
		} else if (n >= Math.Pow(10, 21)) {
			result = Math.Round(n / Math.Pow(10, 21),  3).ToString ("n3") + " Sextillion";
		} else if (n >= Math.Pow(10, 18)) {
			// From 10^15 upward the scale name follows a space, as in "2.000 Quads". The four
			// scales below attach one capital letter with no space. RemoveZeros keeps either kind
			// of suffix.
			result = Math.Round(n / Math.Pow(10, 18),  3).ToString ("n3") + " Quints";
		} else if (n >= Math.Pow(10, 15)) {
			result = Math.Round(n / Math.Pow(10, 15),  3).ToString ("n3") + " Quads";
		} else if (n >= Math.Pow(10, 12)) {
			result = Math.Round(n / Math.Pow(10, 12),  3).ToString ("n3") + "T";
		} else if (n >= Math.Pow(10, 9)) {
			result = Math.Round(n / Math.Pow(10, 9),  3).ToString ("n3") + "B";
		} else if (n >= Math.Pow(10, 6)) {
			// Math.Round with two arguments rounds exact halfway cases to even, and n3 then always
			// shows three decimals. So 2,000,000 prints "2.000M", which RemoveZeros turns into
			// "2M".
			result = Math.Round(n / Math.Pow(10, 6),  3).ToString ("n3") + "M";
		} else if (n >= Math.Pow(10, 3)) {
			result = Math.Round(n / Math.Pow(10, 3),  3).ToString ("n3") + "K";
		} else {
			// Everything below 1000 ends up here with two decimals and group separators, including
			// zero and every negative number, since no branch tests below zero: -5000 gives
			// "-5,000.00".
			result = n.ToString ("n2");
		}
		return result;
	}

	// Removes all trailing zeros after the dot, keeping any unit suffix.
	//some came out ugly because of rounding
	public static string RemoveZeros(string st) {
		// Works in three passes. The first peels trailing letters and spaces off into result,
		// which holds them reversed. The second trims zeros from the end of the number and stops
		// after removing a decimal point. The third appends result backwards to restore the
		// suffix. Example: "241.000M" gives the suffix "M", the number "241.000" trimmed to "241",
		// and the output "241M". The input must be non-empty.
		string result = string.Empty;
		// Only ASCII letters and the plain space count as suffix. "2.500 Quads" has " Quads" moved
		// into result here, stored as "sdauQ ", and a digit, '.' or ',' ends the loop.
		while((st [st.Length - 1] >= 'a' && st [st.Length - 1] <= 'z') || (st [st.Length - 1] >= 'A' && st [st.Length - 1] <= 'Z') || st [st.Length - 1].Equals (' ')){
			result = result + st [st.Length - 1];
			st = st.Substring (0, st.Length - 1);
		}
		// Removes characters from the right until a non-zero digit or the decimal point. "12.50"
		// becomes "12.5", "3.000" becomes "3", and "828.0" from DoubleToText becomes "828".
		while (st [st.Length - 1].Equals ('0') || st [st.Length - 1].Equals ('.')) {
			if (st [st.Length - 1].Equals ('.')) {
				st = st.Substring (0, st.Length - 1);
				// The break keeps integer zeros: once the point is removed from "100.", the loop
				// must stop, or it would strip the number down to "1".
				break;
			}
			st = st.Substring (0, st.Length - 1);
		}
		// Walks result from its last character back to its first, which undoes the reversal from
		// the first loop. The stored "sdauQ " is appended as " Quads", so "2.500 Quads" ends up as
		// "2.5 Quads".
		for (int i = result.Length - 1; i >= 0; i--) {
			st = st + result [i];
		}
		return st;
	}
}
