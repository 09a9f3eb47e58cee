<?xml version="1.0" encoding="utf-8"?>
<SpinScopeDataFile>
  <MachineParameters>
    <Name>Mill SpinScope</Name>
  </MachineParameters>
  <MaterialParameters>
    <Name>Al 6061 SpinScope</Name>
  </MaterialParameters>
</SpinScopeDataFile>
