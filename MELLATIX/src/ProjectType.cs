/*
 * The kinds of project: ELRAVO-G, ELRAVO-X (device models), Modeling and ISO7637-2 pulses.
 */
public enum ProjectType
{
	G,
	X,
	MODELING,
	ISO7637_2
}
