/// <summary>
/// Four-value sets for a ship's buoy, cargo, color, flag, port and type, plus ShipStatus with two
/// values, Truth and Fake.
/// </summary>
public enum Buoys { NorthBuoy, EastBuoy, SouthBuoy, WestBuoy }
public enum CargoTypes { Container, Oil, Grain, Vehicles }
public enum ShipColors { Red, Blue, White, Black }
public enum ShipFlag { Turkey, Panama, Malta, Liberia }
public enum ShipPorts { Istanbul, Izmir, Mersin, Rotterdam }
public enum ShipTypes { ContainerShip, Tanker, BulkCarrier, RoRo }
public enum ShipStatus { Truth, Fake }
