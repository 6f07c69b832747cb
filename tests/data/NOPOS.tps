# TPS raw data in the plain-text form the tps2rin stand-in reads (see stubs/tps2rin/Program.cs)
rcv/id="GRX2"
rcv/sn="GRX2-77801"
ant/height="2.0000" ant/method="ANTENNA_IS_NOT_SLANT"
site="IZM3"
ant/type="SOKGRX2         NONE"
interval="5"
obs/types="C1C L1C"
epoch 2024-06-10 06:00:00 G07 21876543.210 114960775.998
epoch 2024-06-10 06:00:05 G07 21877034.210 114963356.221
epoch 2024-06-10 06:00:10 G07 21877525.210 114965936.443
epoch 2024-06-10 06:00:15 G07 21878016.210 114968516.666
epoch 2024-06-10 06:00:20 G07 21878507.210 114971096.888
