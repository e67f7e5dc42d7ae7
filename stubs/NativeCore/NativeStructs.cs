// Stand-in for the CAD host's native core (README, "Stand-ins"): the opaque native structs that
// the wrappers point at. Only their addresses are used.
internal struct AcRxObject { }
internal struct AcCmEntityColor { }
